/*
 * Result dialog component that holds ten link icon slots and two label objects; SetLetterLabel
 * shows one label and fills it in.
 */
using UnityEngine;

public class ScoutResultDialog : MonoBehaviour
{
	public GameObject linkIcon01;

	public GameObject linkIcon02;

	public GameObject linkIcon03;

	public GameObject linkIcon04;

	public GameObject linkIcon05;

	public GameObject linkIcon06;

	public GameObject linkIcon07;

	public GameObject linkIcon08;

	public GameObject linkIcon09;

	public GameObject linkIcon10;

	public GameObject overLabelSText;

	public GameObject labelSLetter;

	/// <summary>
	/// The label's fixed-string format receives itemName as its first argument and num as its
	/// second.
	/// </summary>
	public void SetLetterLabel(string itemName, string unitName, int num)
	{
		GameObject gameObject = this.labelSLetter;
		gameObject.SetActive(true);
		UILabel component = gameObject.GetComponent<UILabel>();
		component.text = Sys.GetFixedString(component, new object[]
		{
			itemName,
			num
		});
	}
}
