/*
 * Runs the etude's main screen as coroutines. OnInit creates the main panel, the result panel, the
 * 3D stage with its background, a panel per link skill and the flux component, and awaits each
 * one's own OnInit in turn. OnStart then runs play: the BGM, the main panel's entrance, the flux
 * stages in a fixed order and the result panel. After that come the event point rewards, the first
 * clear reward, the tipping chance and a friend request, each gated on its data, before the screen
 * moves to acting main. Every wait is one flag that a callback clears while play yields each
 * frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using PrideRia;

/// <summary>
/// エチュード本番の進行 (AppSceneEtudeMain の Init/UpdateStart から)。
/// パネルを作って初期化し、演出を順に流して結果を出し、報酬とてちよくの後に活動メインへ戻る
/// </summary>
public class EtudeMainManager : MonoBehaviour
{
	/// <summary>
	/// AppSceneEtudeMain から受け取る情報
	/// </summary>
	public class InnerEtudeMainManager
	{
		/// <summary>
		/// 初回クリア報酬の簡易型
		/// </summary>
		public class ItemInfo
		{
			public int itemType;
			public int num;
			/// <summary>
			/// Passed on as is, null included, to UIDialogManager.CreateReward.
			/// </summary>
			public int? id;
		}

		/// <summary>
		/// Used to look up the event for type 26 rewards, and sent as program_id when the screen
		/// moves on.
		/// </summary>
		public int m_programId;
		/// <summary>
		/// May be null or hold no item_event_info; play then skips the event point rewards.
		/// </summary>
		public Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject m_eventReward;
		public int? m_eventPointNameId;
		public int? m_unitNameId;
		/// <summary>
		/// Must be set: play reads its guestType unconditionally, and friendRequest copies its
		/// player and card fields into the FriendData it shows.
		/// </summary>
		public DigestData.GuestInfo m_guestInfo;
		/// <summary>
		/// When true, play stops the main BGM and runs the etude chance, so m_etudeChanceManager
		/// and m_appCueSheetEtudeChance must then be set.
		/// </summary>
		public bool m_tippingFlag;
		/// <summary>
		/// OnInit adds the EtudeMainFlux component to this object, so the object must exist before
		/// OnInit.
		/// </summary>
		public GameObject m_etudeSequence;
		public string m_imgBgpath;
		/// <summary>
		/// The BGM plays only when both this sheet and m_appCueName are set; the same pair is
		/// stopped before the chance.
		/// </summary>
		public AppCueSheet m_appCueSheet;
		public string m_appCueName;
		public float m_appCueSheetVolume;
		/// <summary>
		/// play shows only the first entry as the first clear reward.
		/// </summary>
		public ItemInfo[] m_getFirstItemList;
		// Unread here: EtudeMain and EtudeMainResult play se_Etude05 on this sheet from their own inner
		// data. The screen also names se_Etude03 and se_Etude18 (AppSceneEtudeMain.SeEtude03/18), but
		// nothing in the code tells when they play, so this manager plays none of them.
		public AppCueSheet m_appCueSheetSe;
		public EtudeChanceManager m_etudeChanceManager;
		public AppCueSheet m_appCueSheetEtudeChance;
	}

	InnerEtudeMainManager m_inner;
	EtudeMain m_etudeMain;
	EtudeMainResult m_etudeMainResult;
	EtudeMainFlux m_etudeMainFlux;
	/// <summary>PtReward番号</summary>
	int m_eventPtRewardIndex;
	/// <summary>アプリイベントポイント報酬ダイアログ</summary>
	UIDialogEventPtReward m_eventRewardDialog;
	/// <summary>フレンド申請ダイアログ</summary>
	FriendDialogConfirm m_dialogConfirm;
	/// <summary>フレンド申請完了ダイアログ</summary>
	UIDialog m_friendRequestEndDialog;

	public IEnumerator OnInit(InnerEtudeMainManager inner, EtudeMain.InnerEtudeMain innerEtudeMain, EtudeMainResult.InnerEtudeMainResult innerResult,
		EtudeLinkSkill.InnerEtudeLinkSkill[] innerLinkSkills, EtudeMainFlux.InnerEtudeMainFlux innerFlux, EtudeMainAll.InnerEtudeMainAll innerAll)
	{
		m_inner = inner;
		m_etudeMain = AppUIManager.CreateInstancePanel(AppSceneEtudeMain.Path_EtudeMain, AppSceneEtudeMain.TagName).GetComponent<EtudeMain>();
		yield return StartCoroutine(m_etudeMain.OnInit(innerEtudeMain));
		m_etudeMainResult = AppUIManager.CreateInstancePanel(AppSceneEtudeMain.Path_EtudeMain_Result, AppSceneEtudeMain.TagName).GetComponent<EtudeMainResult>();
		yield return StartCoroutine(m_etudeMainResult.OnInit(innerResult));
		EtudeMainAll all = AppUIManager.CreateInstance(AppSceneEtudeMain.Path_All, App.UI.D3D, AppSceneEtudeMain.TagName).GetComponent<EtudeMainAll>();
		yield return StartCoroutine(all.OnInit(innerAll));
		// 背景 (DownloadResource leaves the path unset when the program's asset has no "Bg" row)
		if (inner.m_imgBgpath != null) {
			all.SetTexture(AppResourceManager.Load<Texture>(inner.m_imgBgpath, AppSceneEtudeMain.TagName));
		}
		// Null means no link skill panels, the same as an empty array.
		if (innerLinkSkills != null) {
			foreach (var innerLinkSkill in innerLinkSkills) {
				EtudeLinkSkill linkSkill = AppUIManager.CreateInstancePanel(AppSceneEtudeMain.Path_LinkSkill, AppSceneEtudeMain.TagName).GetComponent<EtudeLinkSkill>();
				yield return StartCoroutine(linkSkill.OnInit(innerLinkSkill));
			}
		}
		// This manager starts the flux's coroutines, so they stop if this manager's object is
		// deactivated or destroyed.
		m_etudeMainFlux = inner.m_etudeSequence.AddComponent<EtudeMainFlux>();
		yield return StartCoroutine(m_etudeMainFlux.OnInit(innerFlux));
	}

	/// <summary>
	/// Call only after OnInit has finished, since play uses the panels and flux it creates.
	/// </summary>
	public void OnStart()
	{
		StartCoroutine(play());
	}

	IEnumerator play()
	{
		if (m_inner.m_appCueSheet != null && m_inner.m_appCueName != null) {
			m_inner.m_appCueSheet.playBgmFlux(m_inner.m_appCueName, m_inner.m_appCueSheetVolume);
		}
		bool wait = true;
		// The callback clears the flag, and the loop yields one frame at a time until the entrance
		// calls back.
		m_etudeMain.In(go => wait = false);
		while (wait) yield return null;
		yield return StartCoroutine(m_etudeMainFlux.Play010AllIn());
		yield return StartCoroutine(m_etudeMainFlux.Play020EnmIn());
		yield return StartCoroutine(m_etudeMainFlux.Play021EnmEtude());
		yield return StartCoroutine(m_etudeMainFlux.Play022EnmOut());
		yield return StartCoroutine(m_etudeMainFlux.Play030MyIn());
		yield return StartCoroutine(m_etudeMainFlux.Play031MyWait());
		yield return StartCoroutine(m_etudeMainFlux.Play031MyEtude());
		yield return StartCoroutine(m_etudeMainFlux.Play032MyOut());
		yield return StartCoroutine(m_etudeMainFlux.Play040EnmReact());
		yield return StartCoroutine(m_etudeMainFlux.Play050Result());
		// The flag is set again before each call, so a callback that fires at once still ends the
		// wait.
		wait = true;
		m_etudeMainResult.In(() => wait = false);
		while (wait) yield return null;
		// The order after the result is not told by the code: the rewards and the friend request
		// come in the digest's order, and the chance comes after the etude's own rewards, as its
		// result counts the points from its own start (EtudeChanceMain.EventPoint).
		// アイテム＆AppEventポイント報酬
		if (m_inner.m_eventReward != null && m_inner.m_eventReward.item_event_info != null) {
			wait = true;
			eventPtRewardDialog(() => wait = false);
			while (wait) yield return null;
		}
		// アイテム（初クリア報酬）
		if (m_inner.m_getFirstItemList != null && m_inner.m_getFirstItemList.Length > 0) {
			wait = true;
			// Closing the dialog ends the wait; the callback passed to In does nothing.
			UIDialogManager.CreateReward(FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Dialog, (int)FixedStringAppStringDialog.ID.Di_Dialog_Reward_Title01),
				m_inner.m_getFirstItemList[0].itemType, m_inner.m_getFirstItemList[0].num, m_inner.m_getFirstItemList[0].id,
				() => wait = false, App.UI.Front, AppSceneEtudeMain.TagName).In((go_) => { });
			while (wait) yield return null;
		}
		// てちよく
		if (m_inner.m_tippingFlag) {
			// The chance sheet is added only for tipping; bgm_Etude02 (AppSceneEtudeMain.BgmEtude02) is
			// the one BGM name the screen holds. Which cue the sheet plays is held only by the sound data.
			if (m_inner.m_appCueSheet != null && m_inner.m_appCueName != null) {
				m_inner.m_appCueSheet.stop(m_inner.m_appCueName);
			}
			m_inner.m_appCueSheetEtudeChance.playBgm(AppSceneEtudeMain.BgmEtude02);
			wait = true;
			m_inner.m_etudeChanceManager.In(() => wait = false);
			while (wait) yield return null;
		}
		// フレンド申請しますか
		if (m_inner.m_guestInfo.guestType == Sys.DigestGuestType.Guest) {
			// Only the Guest type gets a friend request; any other guest type skips it.
			wait = true;
			friendRequest(() => wait = false);
			while (wait) yield return null;
		}
		// Leaves for the acting main screen, passing the program id under the key program_id.
		AppSceneManager.Next(AppScreen.ScreenType.Acting_Main, new KeyValuePair<string, object>("program_id", m_inner.m_programId));
	}

	/// <summary>
	/// アプリイベントポイント報酬ダイアログ
	/// </summary>
	void eventPtRewardDialog(System.Action finishDel_)
	{
		// With two rewards: index 0 shows the first, and its close raises the index to 1 and calls
		// back in. Index 1 shows the second; then 2 equals the length, and finishDel_ ends play's
		// wait. The index is a field and is never reset.
		if (m_eventPtRewardIndex >= m_inner.m_eventReward.item_event_info.Length) {
			finishDel_();
			return;
		}
		var reward_ = m_inner.m_eventReward.item_event_info[m_eventPtRewardIndex];
		// One dialog serves every reward; its close callback is bound once and captures the first
		// finishDel_.
		if (m_eventRewardDialog == null) {
			m_eventRewardDialog = UIDialogManagerEvent.CreateGetRewardEventPt(
				string.Format(FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Dialog, (int)FixedStringAppStringDialog.ID.Di_Dialog_EventTitle04), SysString.GetEventPointName(m_inner.m_eventPointNameId)),
				() => {
					m_eventPtRewardIndex++;
					eventPtRewardDialog(finishDel_);
				},
				App.UI.Front,
				AppSceneEtudeMain.TagName);
		}
		m_eventRewardDialog.name = "appEventRewardDialog";

		// Stays null for every reward type except 26.
		int? eventId = null;
		string detailMsg;
		// Reward type 26 passes the event id (the program's event, as the screen looks it up).
		if (reward_.type == 26) {
			eventId = SysMaster.GetEventObject(m_inner.m_programId).event_id;
			detailMsg = string.Format(FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Dialog, (int)FixedStringAppStringDialog.ID.Di_Dialog_EventText03), reward_.min_event_point.ToString("#,0"));
		} else {
			detailMsg = string.Format(FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Dialog, (int)FixedStringAppStringDialog.ID.Di_Dialog_EventText06), reward_.min_event_point.ToString("#,0"), SysString.GetEventUnitName(m_inner.m_unitNameId));
		}
		m_eventRewardDialog.In(eventId, detailMsg, reward_);
	}

	/// <summary>
	/// フレンド申請ダイアログ
	/// </summary>
	void friendRequest(System.Action finishDel_)
	{
		DigestData.GuestInfo guest = m_inner.m_guestInfo;
		FriendData _friendData = new FriendData();
		_friendData.playerId = guest.playerId;
		_friendData.name = guest.playerName;
		_friendData.rank = guest.playerRank;
		_friendData.dateLogin = guest.lastLogin;
		var card = new FriendData.Card();
		card.id = guest.cardId;
		card.lv = guest.cardLevel;
		card.intimacy = guest.intimacy;
		card.training = guest.specialtraining;
		card.skillLvStar = guest.starSkillLevel;
		card.skillLvAdlib = guest.adlibSkillLevel;
		card.team = guest.team;
		card.attr = guest.attr;
		// The guest's one card becomes the whole favourite list shown in the confirm dialog.
		_friendData.favorite.cards = new List<FriendData.Card>() { card };
		// Runs on the confirm dialog's button; m_dialogConfirm, which gives IsOk, is set by the
		// create callback below.
		System.Action buttonDel = () => {
			// A refusal ends the flow without sending a request.
			if (!m_dialogConfirm.IsOk) {
				finishDel_();
				return;
			}
			SysRequestFriend.Request(guest.playerId, (statusCode) => {
				int errorId;
				switch (statusCode) {
					case Comm.Api.enStatusCode.OK:
						m_friendRequestEndDialog = UIDialogManager.CreateSimple_Mi(UIDialog.Icon.None, FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.DigestMain, (int)FixedStringAppStringDigestMain.ID.Dgm_Dialog_Title02), FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.DigestMain, (int)FixedStringAppStringDigestMain.ID.Dgm_Dialog_Text02), FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, (int)FixedStringAppStringCmn.ID.Btn_Close), (go_) => {
							// finishDel_ runs only after the completion dialog has animated out.
							m_friendRequestEndDialog.Out((outAnimeGo) => { finishDel_(); });
						}, App.UI.Front, AppSceneEtudeMain.TagName);
						m_friendRequestEndDialog.In();
						return;
					// These three codes map to an error text, and closing the error dialog ends
					// the flow.
					case Comm.Api.enStatusCode.PlayerNotFound: errorId = (int)FixedStringAppStringD_Error.ID.Error_016; break;			// プレイヤーが存在しない
					case Comm.Api.enStatusCode.AlreadyFriendRequest: errorId = (int)FixedStringAppStringD_Error.ID.Error_018; break;	// 申請済み
					case Comm.Api.enStatusCode.AlreadyFriend: errorId = (int)FixedStringAppStringD_Error.ID.Error_017; break;			// すでにフレンド
					default:
						// Other codes open the network error dialog and return without calling
						// finishDel_, so play's wait is not ended here.
						DialogNetworkError.OpenTop(statusCode);
						return;
				}
				UIDialogManager.CreateError(FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.D_Error, errorId), () => { finishDel_(); }, App.UI.Fore, AppSceneEtudeMain.TagName).In();
			});
		};
		FriendDialogConfirm.CreateIn(FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.DigestMain, (int)FixedStringAppStringDigestMain.ID.Dgm_Dialog_Title01), FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.DigestMain, (int)FixedStringAppStringDigestMain.ID.Dgm_Dialog_Text01),
			AppSceneEtudeMain.TagName, buttonDel, (ui) => {
				m_dialogConfirm = ui;
				m_dialogConfirm.Init(AppSceneEtudeMain.TagName, (data) => { StaticDialog.CardDetail_InOtherCard(data.id, data.lv, data.intimacy, data.training, data.skillLvStar, data.skillLvAdlib); });
				m_dialogConfirm.Setup(_friendData);
			});
	}
}
