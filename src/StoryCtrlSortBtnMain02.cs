/*
 * Exposes the display sprite button that StoryCtrlMain02 uses as its filter toggle.
 */
using UnityEngine;
using Comm;
using Comm.Api;

public class StoryCtrlSortBtnMain02 : StoryBtnBase
{

	[SerializeField]
	public ButtonSprite disp;

}
