/*
 * Exposes the filter toggle and summary button; new hides an inherited summary member.
 */
using UnityEngine;
using Comm;
using Comm.Api;

public class StoryCtrlSortBtnEvent02 : StoryBtnBase
{

	[SerializeField]
	public ButtonSprite disp;
	[SerializeField]
	public new Button summary;

}
