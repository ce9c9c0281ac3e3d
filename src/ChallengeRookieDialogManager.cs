/*
 * Shows the rookie challenge reward dialogs: a small text dialog for a single reward and a middle
 * dialog for several. Each dialog is created on first use and then reused. Every call resets its
 * ToPresent flag, refills its text, replaces FinishOut and plays In. Both buttons play Out and
 * then call OnClose. The ToPresent button also sets the flag, so FinishOut calls OnJump.
 * ChallengeRookieMain.Init assigns OnClose and OnJump.
 */
using System;
using UnityEngine;

//--------------------------------------------------
// 敏腕P成長計画 ダイアログ管理
//--------------------------------------------------
public class ChallengeRookieDialogManager : MonoSingleton<ChallengeRookieDialogManager>
{
	/// <summary>
	/// Both are invoked without null checks, so they must be assigned before a dialog button is
	/// pressed or a FinishOut runs.
	/// </summary>
	public System.Action OnJump = null;
	public System.Action OnClose = null;

	#region Private Path Field

	private const string DialogContS_Text				= "Prefab/UI/Dialog/DialogContS_Text.prefab";
	private const string DialogContM_ReceiveReward		= "Prefab/UI/Challenge/DialogContM_ReceiveReward.prefab";

	#endregion
	#region Private  Field

	private UIDialog m_dialogReward		= null;
	private UIDialog m_dialogRewardMany	= null;
	private bool m_toPresentReward		= false;
	private bool m_toPresentRewardMany	= false;

	#endregion

	public void InReward(Sys.RewardItem item) {
		
		// Reset on every open so that a choice from an earlier showing does not carry over.
		m_toPresentReward = false;
		if (m_dialogReward == null) {
			m_dialogReward = UIDialogManager.Create(
				UIDialog.Window.Small,
				UIDialog.Icon.Reward,
				SysString.GetRookie(FixedStringAppStringRookie.ID.Rk_Dialog_Title01),
				DialogContS_Text,
				UIDialog.Button.L_Mi_Po,
				SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_Close),
				(go) => {
					// Close button: clears the flag so that FinishOut will not jump.
					m_toPresentReward = false;
					   m_dialogReward.Out((outAnime) => {
						OnClose.Invoke();
					});
				},
				SysString.GetCommon(FixedStringAppStringCmn.ID.ToPresent),
				(go) => {
					// ToPresent button: sets the flag before Out starts.
					m_toPresentReward = true;
						   m_dialogReward.Out((outAnime) =>{
						OnClose.Invoke();
					});
				},
				App.UI.Front, AppSceneChallengeRookie.TagName
			);
		}

		string itemName = SysString.GetRewardItem(item.type, item.option_id, SysString.CardNameType.Default, SysString.TitleNameType.TwoLine);
		string itemNum = SysString.GetRewardNum(item.type, item.num, item.option_id);
		string itemUnit = SysString.GetRewardUnit(item.type, item.option_id);
		string message = SysString.GetRookie(FixedStringAppStringRookie.ID.Rk_Dialog_Text01);

		UILabel label = m_dialogReward.ui.GetComponent<UIDialogText>().label;
		// The Rk_Dialog_Text01 string receives the item name, count and unit as format arguments
		// 0, 1 and 2.
		label.text = string.Format(message, itemName, itemNum, itemUnit);

		// FinishOut reads m_toPresentReward, which the button callbacks set.
		m_dialogReward.FinishOut = () => {
			if (m_toPresentReward) {
				OnJump();
			}
		};
		m_dialogReward.In();
	}
	public void InRewardMany(Sys.RewardItem[] itemArray) {

		// Same reset as in InReward, applied to this dialog's own flag.
		m_toPresentRewardMany = false;
		if (m_dialogRewardMany == null) {
			m_dialogRewardMany = UIDialogManager.Create(
				UIDialog.Window.Middle,
				UIDialog.Icon.Reward,
				SysString.GetRookie(FixedStringAppStringRookie.ID.Rk_Dialog_Title01),
				DialogContM_ReceiveReward,
				UIDialog.Button.L_Mi_Po,
				SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_Close),
				(go) => {
					m_toPresentRewardMany = false;
						   m_dialogRewardMany.Out((outAnime) => {
						OnClose.Invoke();
					});
				},
				SysString.GetCommon(FixedStringAppStringCmn.ID.ToPresent),
				(go) => {
					m_toPresentRewardMany = true;
						   m_dialogRewardMany.Out((outAnime) => {
						OnClose.Invoke();
					});
				},
				App.UI.Front, AppSceneChallengeRookie.TagName
			);
		}

		UIDialogReceiveMany textType = m_dialogRewardMany.ui.GetComponent<UIDialogReceiveMany>();
		string rewardText = SysString.GetRewardMany(itemArray);
		// No second argument is passed, so Setup fills its first control group and label.
		textType.Setup(rewardText);

		m_dialogRewardMany.FinishOut = ()=>
		{
			if (m_toPresentRewardMany)
			{
				OnJump();
			}
		};
		m_dialogRewardMany.In();

	}
}
