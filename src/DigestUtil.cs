/*
 * Utility component with three empty value-change hooks and a builder that turns a deck's five
 * card numbers into one string.
 */
using UnityEngine;

public class DigestUtil : MonoBehaviour {

	public void changeLpValue(int lp_){

	}

	public void changeSpValue(int sp_){

	}

	public void changeJewelValue(int jewel_){
	
	}

	/// <summary>
	/// Joins card_no_1 through card_no_5 of the deck performance entry at index_ with underscores.
	/// For example, cards 3, 7, 12, 1 and 9 give "3_7_12_1_9". index_ must be a valid index into
	/// u_deck_performance.
	/// </summary>
	public string getUnitNumString(int index_){
		string r = string.Empty;
		r += SysUser.Instance.u_deck_performance[index_].card_no_1;
		r += "_"+SysUser.Instance.u_deck_performance[index_].card_no_2;
		r += "_"+SysUser.Instance.u_deck_performance[index_].card_no_3;
		r += "_"+SysUser.Instance.u_deck_performance[index_].card_no_4;
		r += "_"+SysUser.Instance.u_deck_performance[index_].card_no_5;

		return r;
	}

}
