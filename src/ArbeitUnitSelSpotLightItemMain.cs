/*
 * Groups the inspector references for one work-spot panel item: a name label plus three
 * serializable sub-blocks. The sub-blocks hold the animators for the new and clear states, the
 * objects and labels for the time and unlock display, and the drop item title with its texture
 * slots. Nothing here has logic of its own. Other code fills the labels and drives the animators
 * through these fields.
 */
using UnityEngine;

public class ArbeitUnitSelSpotLightItemMain : MonoBehaviour {

	public UILabel spotNameLabel;

	/// <summary>
	/// Marking the nested classes serializable lets Unity show each group as a foldout in the
	/// inspector.
	/// </summary>
	public ArbeitUnitSelSpotLightItemMain.ArbeitUnitSelSpotClear spotClear;
	public ArbeitUnitSelSpotLightItemMain.ArbeitUnitSelSpotTime spotTime;
	public ArbeitUnitSelSpotLightItemMain.ArbeitUnitSelSpotDropItem dropItem;

	//----------------------------
	// 仕事スポットパネルクリア情報
	//----------------------------
	[System.Serializable]
	public class ArbeitUnitSelSpotClear
	{
		public Animator newAnimator;
		public Animator clearAnimator;
	}

	//----------------------------
	// 仕事スポットパネル時間
	//----------------------------
	[System.Serializable]
	public class ArbeitUnitSelSpotTime
	{
		public GameObject possibleObj;
		public GameObject unlockTimeObj;
		public UILabel possibleLabel;
		public UILabel unlockLabel;
		public UILabel unlockTimeLabel;
	}

	//------------------------------
	// 仕事スポットパネルドロップ品
	//------------------------------
	[System.Serializable]
	public class ArbeitUnitSelSpotDropItem
	{
		public UILabel titleLabel;
		public UITexture[] itemTextureList;
	}
}
