using UnityEngine;

/// <summary>
/// かんたん設定ダイアログ
/// </summary>
public class UIDialogSupportItem : MonoBehaviour
{
#region ##### UI ##### 

	/// <summary>グリッド</summary>
	[Header("グリッド")]
	public UIGrid grid;

	/// <summary>ボタン01</summary>
	[Header("ボタン01")]
	public BoxCollider btn01Col;
	
	/// <summary>ボタン02</summary>
	[Header("ボタン02")]
	public BoxCollider btn02Col;

	/// <summary>ボタン03</summary>
	[Header("ボタン03")]
	public BoxCollider btn03Col;

	/// <summary>ボタン04</summary>
	[Header("ボタン04")]
	public BoxCollider btn04Col;

	#endregion
}
