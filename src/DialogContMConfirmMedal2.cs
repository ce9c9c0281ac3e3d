/*
 * The same medal confirmation labels as the first medal dialog, plus an icon sprite.
 */
using UnityEngine;

public class DialogContMConfirmMedal2 : MonoBehaviour {

	public	UILabel		labelText;
	public	UILabel		ctrlLabelSMedal;

	public	UILabel		ctrlMedalNum;
	public	UILabel		ctrlMedalAfterNum;
	public	UISprite	icon;

}
