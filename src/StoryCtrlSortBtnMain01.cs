/*
 * Exposes the main label button, which StoryCtrlMain01 binds to storyUtil.InCompany.
 */
using UnityEngine;
using Comm;
using Comm.Api;

public class StoryCtrlSortBtnMain01 : StoryBtnBase
{

	[SerializeField]
	public ButtonLabel main;

}
