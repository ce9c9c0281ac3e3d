using UnityEngine;

/// <summary>
/// 名前を変更するための画面（ユニット編成BGMの真下）.
/// </summary>
public class MemberInputUnit : MonoBehaviour {

	/// <summary>
	/// ユニット名.
	/// </summary>
	public UILabel unitName;
	/// <summary>
	/// 入力のベース.
	/// </summary>
	public GameObject inputBase;

	// ダイアログマネージャー作る時はもっと整理する.
	/// <summary>
	/// ユニット名変更ダイアログ.
	/// </summary>
	UIDialogUIInput m_unitNameChangeDialog;


	/// <summary>
	/// 現在作成中の文字列.
	/// </summary>
	string m_currentStr;


	void Start () {

	}


	/// <summary>
	/// 初期化.
	/// </summary>
	public void OnStart()
	{
		buttonSetting();
	}

	/// <summary>
	/// ユニット名セット.
	/// </summary>
	/// <param name="str">設定したい名前.</param>
	public void OnSet(string str)
	{
		unitName.text = str;
		// m_currentStr is kept equal to the label so the rename dialog opens with the current
		// name.
		m_currentStr = str;
	}

	#region 内部処理
	/// <summary>
	/// ボタンを使用可能にする.
	/// </summary>
	void buttonSetting()
	{
		// The handler is added with +=, so each OnStart call adds another handler and one tap
		// would open the dialog more than once.
		AppClickSoundEventClick.Get(inputBase).onClick += (go)=>
		{
			unitNameChange();
		};
	}

	/// <summary>
	/// ユニット名再設定.
	/// </summary>
	void unitNameChange()
	{
		MonoSingleton<MemberDialogManager>.Instance.InputDialogOpen(m_currentStr, (string str) => { unitName.text = str; m_currentStr = str;});
	}
	#endregion
}
