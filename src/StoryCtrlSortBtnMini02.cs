/*
 * Exposes the filter label button and the order sprite button used by StoryCtrlMini02.
 */
using UnityEngine;
using Comm;
using Comm.Api;

public class StoryCtrlSortBtnMini02 : StoryBtnBase
{

	[SerializeField]
	public ButtonLabel main;
	[SerializeField]
	public ButtonSprite sub;

}
