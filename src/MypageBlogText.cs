/*
 * Holds the label that a blog text item writes its text into.
 */
using UnityEngine;
using PrideRia;

public class MypageBlogText : MonoBehaviour 
{
	public UILabel text;
}
