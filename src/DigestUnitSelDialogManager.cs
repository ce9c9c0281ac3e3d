/*
 * Creates and shows the unit selection dialogs. Most dialogs are created on first use, kept in a
 * field and only reopened later. Each dialog takes its data from AppScene<AppSceneDigest>. Choices
 * go back through the caller's callbacks, which usually run after the dialog's close animation.
 * The outing error dialog is built anew on every call. The start confirmation is shown once for
 * each event and destination pair, remembered through AppSaveDataManager.
 */
using UnityEngine;

public class DigestUnitSelDialogManager : MonoSingleton<DigestUnitSelDialogManager>
{
	// 連携スキル
	private UIDialogLinkSkill m_dialogLinkSkill;

	// 応援メンバー
	private UIDialog m_dialogSupport;
	private DialogContLSupportMemberMain m_dialogSupportMain;

	// メンバー変更・応援カード選択
	private UIDialogCompareActor m_dialogMemberChange;
	/// <summary>
	/// Replaced on each InCompareActor call; the dialog is built once, and its handler reads this
	/// field, so a selection always goes to the most recent caller.
	/// </summary>
	private System.Action<long> onSelect;

	// ゲスト選択
	private UIDialog m_dialogGuestSelect;
	private DigestUnitSelCtrlGuestSelect m_guestSelMain;

	// 募集ステータス
	private UIDialogRewardStatus m_dialogRewardStatus;

	// イベントリタイア確認
	private UIDialog m_appDialogEventRtire;

	// SP回復
	private UIDialogRecoverSP m_uiDialogSp;
	private System.Action onOutSp;

	// 外出開始エラー
	private UIDialogSimple m_error_outingStart;

	// ストップ開始確認
	private UIDialogSimple m_dialogStartAct;

	/// <summary>
	/// Format arguments are event id and destination spot id, e.g. event 12, spot 3 gives
	/// "Key_Deigest_CheckActStart_event12_spot3".
	/// </summary>
	public const string Key_Deigest_CheckActStart = "Key_Deigest_CheckActStart_event{0}_spot{1}";

	// ------ ------ ------

	/// <summary>連携スキルダイアログ</summary>
	public void InLinkSkill(int unitNo_)
	{
		if (m_dialogLinkSkill == null)
		{
			m_dialogLinkSkill = UIDialogManager.CreateLinkSkill(null, App.UI.Front, "Digest");
		}

		DigestData.DeckInfo deckInfo;
		// An unknown unit number leaves the dialog closed.
		if (AppScene<AppSceneDigest>.Instance.data.DeckInfo.TryGetValue(unitNo_, out deckInfo))
		{
			m_dialogLinkSkill.In(deckInfo.skillLinlList, null);
		}
	}

	/// <summary>応援メンバーダイアログ</summary>
	public void InSupport(int unit_no)
	{
		if (m_dialogSupport == null)
		{
			m_dialogSupport = UIDialogManager.Create(UIDialog.Window.Large,
					UIDialog.Icon.Info,
					SysString.GetDigestUnitSel(FixedStringAppStringDigestUnitSel.ID.Dg_Dialog_Title02),
					"Prefab/UI/DigestUnitSel/DialogContL_SupportMember.prefab",
					UIDialog.Button.S_Mi, SysString.Close, (go) => m_dialogSupport.Out(), App.UI.Front, "Digest");

			m_dialogSupportMain = m_dialogSupport.ui.GetComponent<DialogContLSupportMemberMain>();
			m_dialogSupportMain.SetLabel(SysString.GetDigestUnitSel(FixedStringAppStringDigestUnitSel.ID.Dg_Dialog_Text01));
		}

		// Reads DeckInfo directly with no existence check, unlike InLinkSkill.
		var supportMembers = AppScene<AppSceneDigest>.Instance.data.DeckInfo[unit_no].supporCardtList;
		m_dialogSupportMain.Init(supportMembers);
		m_dialogSupport.In();
	}

	/// <summary>メンバー変更ダイアログ</summary>
	public void InCompareActor(long select_card_num, int unit_num, bool isLead,
			System.Action<long> onSelect)
	{
		this.onSelect = onSelect;

		if (m_dialogMemberChange == null)
		{
			m_dialogMemberChange = UIDialogManager.CreateCompareActor(
					(select_card_id) =>
					{
						this.onSelect(select_card_id);
					},
					null, App.UI.Front, "Digest");
		}

		// Passes the event's boost card list so the comparison dialog can take boosted cards into
		// account.
		m_dialogMemberChange.In(select_card_num, Sys.UnitType.Performance, unit_num,
				null, null, isLead, AppScene<AppSceneDigest>.Instance.data.EventInfo.boostCardList, true);
	}

	/// <summary>カード詳細ダイアログ表示 : 他人のカード</summary>
	public void InOtherCard(int cardID, int cardLevel,
			int numIntimacy, int numSpecialTraining, int numStarSkillLevel, int numAdlibSkillLevel,
			GameObjectDelegate finishDel = null, System.Action updateDel = null,
			double? parameter_coefficient = null, UICardIcon.SeasonBadge seasonBadge = UICardIcon.SeasonBadge.None)
	{
		// Forwards to StaticDialog unchanged; a null coefficient means no boost value is passed.
		StaticDialog.CardDetail_InOtherCard(cardID, cardLevel,
				numIntimacy, numSpecialTraining, numStarSkillLevel, numAdlibSkillLevel,
				finishDel, updateDel, parameter_coefficient, seasonBadge);
	}

	/// <summary>カード詳細ダイアログ表示 : 自分のカード</summary>
	public void InUserCard(long cardNum,
			GameObjectDelegate finishDel = null, System.Action updateDel = null,
			System.Nullable<double> parameter_coefficient = null, UICardIcon.SeasonBadge seasonBadge = UICardIcon.SeasonBadge.None)
	{
		StaticDialog.CardDetail_InUserCard(cardNum,
				finishDel, updateDel, parameter_coefficient, seasonBadge);
	}

	/// <summary>ゲスト選択ダイアログ</summary>
	public void InAppDialogGuest(System.Action<uint, Sys.DigestGuestType> onClickItem)
	{
		// onClickItem and the update handler are wired only when the dialog is first created;
		// later calls just re-filter the list, so a different onClickItem passed later is not
		// used.
		if (m_dialogGuestSelect == null)
		{
			m_dialogGuestSelect = UIDialogManager.Create(UIDialog.Window.Wide,
					UIDialog.Icon.Edit,
					SysString.GetDigestUnitSel(FixedStringAppStringDigestUnitSel.ID.Dg_Dialog_Title03),
					"Prefab/UI/DigestUnitSel/DialogContW_Scroll_GuestSel.prefab",
					UIDialog.Button.S_Mi, SysString.Close, (go) => m_dialogGuestSelect.Out(), App.UI.Front, "Digest");

			// The refresh runs as a coroutine on this component, with OnFilter as its completion
			// callback, so the list is filtered again once the new data arrives.
			System.Action onClickUpdate = () =>
			{
				StartCoroutine(AppScene<AppSceneDigest>.Instance.ReRequestSupport(m_guestSelMain.OnFilter));
			};

			m_guestSelMain = m_dialogGuestSelect.ui.GetComponent<DigestUnitSelCtrlGuestSelect>();
			m_guestSelMain.OnAwake(onClickItem, onClickUpdate);
		}
		else
		{
			m_guestSelMain.OnFilter();
		}

		m_dialogGuestSelect.In();
	}

	public void OutAppDialogGuest(System.Action onOut)
	{
		// Requires InAppDialogGuest to have run first, since it uses the dialog field without a
		// null check; onOut runs after the close animation.
		m_dialogGuestSelect.Out(go =>
		{
			if (onOut != null) onOut();
		});
	}

	/// <summary>募集ステータス 表示</summary>
	public void InAppDialogRewardStatus()
	{
		if (m_dialogRewardStatus == null)
		{
			m_dialogRewardStatus = UIDialogManagerEvent.CreateDialogRewardStatus(
					App.UI.Fore, "Digest");
		}

		int eventID = AppScene<AppSceneDigest>.Instance.data.EventInfo.eventId;

		// attrType is stored as an int and cast back to Sys.AttrType for the dialog.
		m_dialogRewardStatus.In(eventID,
				(Sys.AttrType)AppScene<AppSceneDigest>.Instance.data.BasicInfo.attrType);
	}

	/// <summary>イベントリタイア確認 表示</summary>
	public void InEventStop(string title, string text, System.Action onYes)
	{
		if (m_appDialogEventRtire == null)
		{
			// Cancel only closes; Yes closes and calls onYes once the close finishes.
			m_appDialogEventRtire = UIDialogManager.CreateSimple_Ne_Po(
					UIDialog.Icon.Caution, title, text,
					SysString.Cancel, (go) => m_appDialogEventRtire.Out(),
					SysString.Yes, (go) => m_appDialogEventRtire.Out(
							go_2 => { if (onYes != null) onYes(); }),
					App.UI.Front, "Digest");
		}

		m_appDialogEventRtire.In();
	}

	/// <summary>スタミナ回復ダイアログ</summary>
	public void InRecoverSP(int useSp_num, System.Action OnIn, System.Action OnOut)
	{
		onOutSp = OnOut;

		if (m_uiDialogSp == null)
		{
			// Created once. The close handler reads onOutSp, so it runs the latest call's OnOut.
			m_uiDialogSp = UIDialogManager.CreateRecoverSP(() =>
					{
						if (onOutSp != null) onOutSp();
					},
					App.UI.Front, "Digest");
		}

		// OnIn runs from the dialog's open callback.
		m_uiDialogSp.In(useSp_num, (go) =>
		{
			if (OnIn != null) OnIn();
		});

		return;
	}

	/// <summary>外出開始エラー表示</summary>
	public void InError_OutingStart()
	{
		// Made anew on every call; closing returns to the top screen once the close finishes.
		m_error_outingStart = UIDialogManager.CreateSimple_Mi(UIDialog.Icon.Caution,
				SysString.GetDigestUnitSel(FixedStringAppStringDigestUnitSel.ID.Dg_Dialog_Title05),
				SysString.GetDigestUnitSel(FixedStringAppStringDigestUnitSel.ID.Dg_Dialog_Text03),
				SysString.Close,
				(go) => m_error_outingStart.Out(
						// トップ画面に戻る
						go_ => AppSceneManager.JumpTop()
				),
				App.UI.Fore, "Digest");

		m_error_outingStart.In();
	}

	/// <summary>外出開始/ストップ開始</summary>
	public void InCheckStartAct(int event_id, int current_spot_id, int next_spot_id,
			System.Action OnStop, System.Action OnStart)
	{
		// イベントID + 目的地ID で保存する
		string saveKey = string.Format(Key_Deigest_CheckActStart, event_id, next_spot_id);

		// A stored 0, the default, means the confirmation has not been shown for this pair; any
		// other value skips the dialog and runs OnStart at once.
		bool show_dialog = AppSaveDataManager.GetInt(saveKey, 0) == 0;

		if (!show_dialog)
		{
			if (OnStart != null) OnStart();
			return;
		}

		// 今から確認ダイアログを開くので確認済みにしておく
		AppSaveDataManager.SetInt(saveKey, 1);

		string textTmp = SysString.GetDigestUnitSel(FixedStringAppStringDigestUnitSel.ID.Dg_Dialog_Text10);
		// The message template takes the current spot id then the next spot id.
		string text = string.Format(textTmp, current_spot_id, next_spot_id);

		if (m_dialogStartAct == null)
		{
			// Stop and Start each close the dialog first and run their callback after the close.
			m_dialogStartAct = UIDialogManager.CreateSimple_Mi_Po(
					UIDialog.Icon.Caution,
					SysString.GetDigestUnitSel(FixedStringAppStringDigestUnitSel.ID.Dg_Dialog_Title10),
					text,
					SysString.GetDigestUnitSel(FixedStringAppStringDigestUnitSel.ID.Dg_ActRetire),
					(go) => m_dialogStartAct.Out(go_ => { if (OnStop != null) OnStop(); }),
					SysString.GetDigestUnitSel(FixedStringAppStringDigestUnitSel.ID.Dg_ActStart),
					(go) => m_dialogStartAct.Out(go_ => { if (OnStart != null) OnStart(); }),
					App.UI.Front, "Digest");
		}

		m_dialogStartAct.In();
	}
}
