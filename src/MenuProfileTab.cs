/*
 * Keeps two tab buttons, user info and play data, mutually exclusive and reports the choice to the
 * delegate given to OnStart. OnStart stores that delegate before it selects the user-info tab, so
 * the first report has a target.
 */
using UnityEngine;
using PrideRia;

public class MenuProfileTab : MonoBehaviour {

	//============================================================.
	// 変数宣言.
	//============================================================.
	[Header("ユーザー情報ボタン")][SerializeField]
	MenuProfileTabButton m_btnUserInfo;
	[Header("プレイ情報ボタン")][SerializeField]
	MenuProfileTabButton m_btnPlayData;

	System.Action<bool, bool> m_selectDataDel;
	
	//============================================================.
	// Public変更系関数.
	//============================================================.
	//--------------------------.
	// 初期化.
	//--------------------------.
	public void OnStart(System.Action<bool, bool> del) {
		m_selectDataDel = del;
		buttonSetting();
		selectFlagSetting(true, false);
	}
	void buttonSetting() {
		AppClickSoundEventTab.Get(m_btnUserInfo.gameObject).onClick += 
		(GameObject go) => {
			selectFlagSetting(true, false);
		};
		AppClickSoundEventTab.Get(m_btnPlayData.gameObject).onClick += 
		(GameObject go) => {
			selectFlagSetting(false, true);
		};
	}

	//--------------------------.
	// 表示切り替え.
	//--------------------------.
	void selectFlagSetting(bool userInfo, bool playData) {
		m_btnUserInfo.selectButton(userInfo);
		m_btnPlayData.selectButton(playData);
		// The delegate runs last, after both buttons show their new state, and in every shown call
		// exactly one flag is true.
		m_selectDataDel(userInfo, playData);
	}
}
