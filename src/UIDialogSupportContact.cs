/*
 * Holds Inspector references for the contact choice dialog, with no logic of its own. It has a
 * table and five choice buttons, each with a sprite and a collider. It also holds the send
 * button's collider, label color and background, plus four text labels.
 */
using UnityEngine;
using PrideRia;

/// <summary>
/// お問い合わせ場選択肢選択肢ダイアログ
/// </summary>
public class UIDialogSupportContact : MonoBehaviour
{
#region ##### UI ##### 

	/// <summary>テーブル</summary>
	[Header("テーブル")]
	public UITable uiTable;

	/// <summary>選択ボタン01</summary>
	[Header("選択ボタン01")]
	public UISprite checkBtn01Sprite;
	public BoxCollider  checkBtn01Col;
	
	/// <summary>選択ボタン02</summary>
	[Header("選択ボタン02")]
	public UISprite checkBtn02Sprite;
	public BoxCollider  checkBtn02Col;

	/// <summary>選択ボタン03</summary>
	[Header("選択ボタン03")]
	public UISprite checkBtn03Sprite;
	public BoxCollider  checkBtn03Col;

	/// <summary>選択ボタン04</summary>
	[Header("選択ボタン04")]
	public UISprite checkBtn04Sprite;
	public BoxCollider  checkBtn04Col;

	/// <summary>選択ボタン05</summary>
	[Header("選択ボタン05")]
	public UISprite checkBtn05Sprite;
	public BoxCollider  checkBtn05Col;

	/// <summary>送信ボタンのコライダー</summary>
	[Header("ボタンのコライダー")]
	public BoxCollider   buttonCol;

	/// <summary>送信ボタンラベル</summary>
	[Header("ボタンのラベル(使用)")]
	public UILabelColorContainer  buttonLabel;
	/// <summary>背景のWidgetスプライト</summary>
  public WidgetColorContainer baseBtn;

	/// <summary>
	/// Renaming these serialized fields would lose their Inspector assignments unless
	/// FormerlySerializedAs is added.
	/// </summary>
	[Header("テキスト")]
	public UILabel lebalText_01;
	public UILabel lebalText_02;
	public UILabel lebalText_03;
	public UILabel lebalText_04;
  #endregion
}
