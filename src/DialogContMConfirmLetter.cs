/*
 * Holds the two labels of the letter confirmation dialog for other code to fill.
 */
using UnityEngine;

public class DialogContMConfirmLetter : MonoBehaviour {

	public	UILabel		letterSNum;
	public	UILabel		letterNum;
}
