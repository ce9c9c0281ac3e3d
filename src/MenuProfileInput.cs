/*
 * Shows one editable profile text in a label and, on click, opens the MenuProfileDialogManager
 * input dialog for the type given to OnStart. The caller uses OnStart to pick the dialog type and
 * attach the click handler, and OnSet to seed the text. The dialog's callback then writes the
 * edited string back to both the label and m_currentStr, which is what the next dialog opens with.
 */
using UnityEngine;

public class MenuProfileInput : MonoBehaviour {

	//============================================================.
	// 変数宣言.
	//============================================================.
	public BoxCollider col;
	public UILabel label;

	//============================================================.
	// プロパティー変数.
	//============================================================.
	// 入力ダイアログタイプ.
	private MenuProfileDialogManager.InputDialogType m_inputDialogType;

	// 現在表示中の文字.
	private string m_currentStr;

	private string m_rearStr;

	//============================================================.
	// Public変更系関数.
	//============================================================.
	//--------------------------.
	// 初期化.
	//--------------------------.
	public void OnStart(MenuProfileDialogManager.InputDialogType inputDialogType) {
		m_inputDialogType = inputDialogType;
		buttonSetting();
	}
	void buttonSetting() {
		// Each OnStart call adds another handler with +=, so calling it twice opens the dialog
		// twice per click.
		UIEventListener.Get(col.gameObject).onClick += 
		(GameObject go) => {
			dialogBranch();
		};
	}

	//--------------------------.
	// 表示文字.
	//--------------------------.
	public void OnSet(string str) {
		label.text = str;
		m_currentStr = str;
	}

	//============================================================.
	// Private関数.
	//============================================================.
	void dialogBranch() {
		// Dialog types other than these three fall through, and nothing opens.
		switch (m_inputDialogType) {
			case MenuProfileDialogManager.InputDialogType.UserName :
				MonoSingleton<MenuProfileDialogManager>.Instance.UserNameInputDialogOpen(m_currentStr, (str) => {
					label.text = str;
					m_currentStr = str;
				}
				);
				break;
			case MenuProfileDialogManager.InputDialogType.HeroineName :
				MonoSingleton<MenuProfileDialogManager>.Instance.HeroineNameInputDialogOpen(m_currentStr, (str) => {
					label.text = str;
					m_currentStr = str;
				}
				);
				break;
			case MenuProfileDialogManager.InputDialogType.Comment :
				MonoSingleton<MenuProfileDialogManager>.Instance.CommentInputDialogOpen(m_currentStr, (str) => {
					label.text = str;
					m_currentStr = str;
				}
				);
				break;
		}
	}
	
}
