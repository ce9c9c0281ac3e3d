/*
 * Exposes one label button, set in the inspector, for callers to wire.
 */
using UnityEngine;
using Comm;
using Comm.Api;

public class StoryCtrlSortBtnEvent01 : StoryBtnBase
{

	[SerializeField]
	public ButtonLabel main;

}
