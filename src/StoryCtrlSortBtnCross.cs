/*
 * Exposes one label button and two sprite buttons, assigned in the inspector.
 */
using UnityEngine;
using Comm;
using Comm.Api;

public class StoryCtrlSortBtnCross : StoryBtnBase
{

	[SerializeField]
	public ButtonLabel main;
	[SerializeField]
	public ButtonSprite sub;
	[SerializeField]
	public ButtonSprite disp;

}
