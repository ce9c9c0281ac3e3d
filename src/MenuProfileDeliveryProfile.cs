using UnityEngine;
using Comm.Core.Api.GenericObjects.User;

public class MenuProfileDeliveryProfile : MonoBehaviour {
	/// <summary>
	/// ユーザーの基本情報
	/// </summary>
	[Header("ユーザー情報")]
	[SerializeField]
	public MenuProfileUserInfo m_menuProfileUserInfo;
	/// <summary>
	/// プレイヤーの最近のデータ
	/// </summary>
	[Header("プレイデータ")]
	[SerializeField]
	public MenuProfilePlayData m_menuProfilePlayData;
	/// <summary>
	/// データ表示
	/// </summary>
	/// <param name="userInfo"></param>
	/// <param name="playData"></param>
	public void EnableData(bool userInfo,bool playData) {
		// The two sections are toggled independently.
		m_menuProfileUserInfo.EnableSetting(userInfo);
		m_menuProfilePlayData.EnableSetting(playData);
	}
}
