/*
 * References to the scout confirmation dialog's labels, sprites and groups, covering jewel and
 * medal costs, before and after amounts, an arrow and a caution line.
 */
using UnityEngine;

public class DialogContMConfirmScout : MonoBehaviour {
	
	public	UILabel		labelText;
	public	UISprite	ctrlIcon;
	public	GameObject	ctrlJewel;
	public	UILabel		ctrlLabelSJewel;
	public	UILabel		ctrlLabelNum;
	public	UILabel		ctrlAfterLabelNum;
	public	GameObject	ctrlMedal;
	public	UISprite	ctrlMedalIcon;
	public	UILabel		ctrlLabelSMedal;
	public	UILabel		ctrlMedalNum;
	public	GameObject	ctrlJewelAfter;
	public	GameObject	ctrlArrow;
	public	GameObject	ctrlCaution;
	public	GameObject	ctrlMedalAfter;
	public	UILabel		ctrlMedalAfterNum;
	public	UILabel		ctrlCautionLabelCaution;
}
