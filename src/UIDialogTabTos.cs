/*
 * Inspector references for three tab buttons, each with its GameObject, label and sprite; the
 * component has no behaviour of its own.
 */
using UnityEngine;

public class UIDialogTabTos : MonoBehaviour
{
#region ##### UI ##### 

	/// <summary>選択ボタン01</summary>
	[Header("選択ボタン01")]
	public GameObject btn01;
	public UILabel    btn01Label;
	public UISprite   btn01Sprite;
	
	/// <summary>選択ボタン02</summary>
	[Header("選択ボタン02")]
	public GameObject btn02;
	public UILabel    btn02Label;
	public UISprite   btn02Sprite;

	/// <summary>選択ボタン03</summary>
	[Header("選択ボタン03")]
	public GameObject btn03;
	public UILabel    btn03Label;
	public UISprite   btn03Sprite;

	#endregion
}
