/*
 * Label references of the medal confirmation dialog, filled by other code.
 */
using UnityEngine;

public class DialogContMConfirmMedal : MonoBehaviour {
	
	public	UILabel		labelText;
	public	UILabel		ctrlLabelSMedal;

	public	UILabel		ctrlMedalNum;
	public	UILabel		ctrlMedalAfterNum;

}
