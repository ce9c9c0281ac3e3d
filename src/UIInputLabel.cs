/*
 * Holds inspector settings for an editable label: its collider, its UILabel, the character limit,
 * and the one-line and alphanumeric-only flags. It has no logic.
 */
using UnityEngine ;

public class UIInputLabel : MonoBehaviour
{
	[ HeaderAttribute ( "自身のコライダー" ) ]
	public BoxCollider boxCollider ;
	
	[ HeaderAttribute ( "自身のUILabel" ) ]
	public UILabel label ;
	
	[ HeaderAttribute ( "文字数の指定" ) ]
	public int wordCount ;
	
	[ HeaderAttribute ( "一行のみ")]
	public bool oneLine;
	
	[ HeaderAttribute ( "英数のみ")]
	public bool onlyAlphabetAndNum;
}
