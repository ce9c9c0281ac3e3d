/*
 * Guest selection list item that copies the given strings straight into its name, level and skill
 * labels.
 */
using UnityEngine;

public class DialogContLGuestSelItemMain : MonoBehaviour {

	public GameObject guestIcon;
	public UILabel guestNameUILabel;
	public UILabel guestLvUILabel;
	public UILabel guestSkillUILabel;

	public void setGuestNameUILabel(string str_){
		guestNameUILabel.text = str_;
	}

	public void setGuestLvUILabel(string str_){
		// The value is prefixed with "LV", so "12" is shown as "LV12".
		guestLvUILabel.text = "LV" + str_;
	}

	public void setGuestSkillUILabel(string str_){
		guestSkillUILabel.text = str_;
	}
}
