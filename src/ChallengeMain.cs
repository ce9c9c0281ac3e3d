/*
 * Sets up the challenge screen for one challenge type: the character, the info bar, the title bar
 * and the menu callbacks. Every exit goes through the out animation.
 */
using System;
using UnityEngine;

/// <summary>
/// チャレンジ画面メイン (Challenge.prefab): キャラ、上部情報、出入りのアニメ
/// </summary>
public class ChallengeMain : MonoBehaviour
{
	[SerializeField] ChallengeChr  m_chr  = null;
	[SerializeField] ChallengeInfo m_info = null;
	[SerializeField] ChallengeAnime m_anime = null;

	AppSceneChallenge.ChallengeType m_type;

	public void OnAwake(AppSceneChallenge.ChallengeType type)
	{
		m_type = type;
		m_chr.OnAwake(type);
		// 一括受取: 受け取っていない報酬を全部受け取り、報酬ダイアログを出す
		m_info.Setup(type, () => {
			// The unreceived ids are gathered when the button is pressed. That same list is sent
			// and then shown in the reward dialog, and a failed request opens the network error
			// dialog with no rewards.
			var idList = ChallengeUtil.GetNonReceiveIdList(m_type);
			SysRequestChallenge.Receive(m_type, idList, (statusCode) => {
				if (statusCode != Comm.Api.enStatusCode.OK) {
					DialogNetworkError.OpenTop(statusCode);
					return;
				}
				ChallengeDialogManager.inRewardDialog(m_type, idList);
			});
		});
		MonoSingleton<StaticMenu>.Instance.SetTitleBarText(
			SysString.GetChallenge(FixedStringAppStringChallenge.ID.Ch_Title01),
			SysString.GetChallenge(FixedStringAppStringChallenge.ID.Ch_Title01_FlowText01),
			SysString.GetChallenge(FixedStringAppStringChallenge.ID.Ch_Title01_FlowText02),
			SysString.GetChallenge(FixedStringAppStringChallenge.ID.Ch_Title01_FlowText03));
		MonoSingleton<StaticMenu>.Instance.SetBeginDelegate(() => EndScreen(MonoSingleton<StaticMenu>.Instance.Finish));
		MonoSingleton<StaticMenu>.Instance.SetPageTop(() => EndScreen(() => AppSceneManager.Next(AppScreen.ScreenType.Mypage_Top)));
	}

	public void OnStart()
	{
		// The character's voice plays once the in animation ends.
		m_anime.In(go => m_chr.PlayVoice());
	}

	/// <summary>
	/// 受取後の表示更新 (件数と一括受取ボタン)
	/// </summary>
	public void Refresh()
	{
		m_info.Setup(m_type);
	}

	public void EndScreen(Action finishDel)
	{
		m_anime.Out(go => {
			if (finishDel != null) finishDel();
		});
	}

	public void RemoveCueSheet()
	{
		m_chr.RemoveCueSheet();
	}
}
