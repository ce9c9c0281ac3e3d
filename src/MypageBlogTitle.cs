/*
 * Holds the title and character-name labels of the blog title item.
 */
using UnityEngine;
using PrideRia;

public class MypageBlogTitle : MonoBehaviour 
{
	public UILabel title;
	public UILabel name;
}
