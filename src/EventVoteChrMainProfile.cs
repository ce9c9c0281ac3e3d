/*
 * Drives the profile panel of a character voting event screen. It reads the scene's shared data to
 * fill the cheer point, ranking and next-title labels, shows or hides controls by vote section,
 * and poses a small SD character. Sending cheer points runs as a chain: an input dialog stores the
 * chosen amount, a Yes/No confirm dialog calls the vote API, and on success assets are downloaded
 * and a cut-in plays, followed by a result dialog whose closing refreshes the display. Dialogs and
 * helper objects are created on first use and reused after that. Init has to run first, because it
 * builds the SD character, the title item info and the cue sheet helper that later steps read.
 */
using System.Collections.Generic;
using UnityEngine;

public sealed class EventVoteChrMainProfile : EventVoteChrMainBase
{
	#region SerializeField
	[SerializeField]
	AnimeMain m_animeMain;
	#endregion

	#region MainButton Class
	[System.Serializable]
	public class AnimeMain : Anime { }
	#endregion

	#region ButtomElement Class
	[System.Serializable]
	public class BtnEvSendYell
	{
		[SerializeField]
		GameObject m_btnEvSendYell;
		[SerializeField]
		public Button button;

		/// <summary>
		/// Toggles the wrapped GameObject rather than the Button component, so the whole element
		/// appears or disappears.
		/// </summary>
		public void SetActive(bool enable)
		{
			m_btnEvSendYell.SetActive (enable);
		}
	}
	#endregion

	#region OtherElement Class
	[System.Serializable]
	public class FullName
	{
		[SerializeField]
		public Label labelTitle;
	}
	[System.Serializable]
	public class Record
	{
		[SerializeField]
		public Label labelNum;
	}
	[System.Serializable]
	public class Ranking
	{
		[SerializeField]
		GameObject m_ctrlUpdate;
		[SerializeField]
		public Label labelTime;
		[SerializeField]
		public Label labelNum;

		public void SetActive(bool enable)
		{
			m_ctrlUpdate.SetActive (enable);
		}
	}
	#endregion

	[SerializeField]
	FullName m_ctrlFullName;
	[SerializeField]
	Record m_ctrlRecord;
	[SerializeField]
	Ranking m_ctrlRanking;
	#region NextTitle Class
	[System.Serializable]
	public class NextTitle
	{
		[SerializeField]
		GameObject m_nextTitle;
		[SerializeField]
		public Button button;
		[SerializeField]
		public Label labelNum;

		public void SetActive(bool enable)
		{
			m_nextTitle.SetActive (enable);
		}
	}
	#endregion

	[SerializeField]
	NextTitle m_ctrlNextTitle;

	#region ConfirmMsg Class
	[System.Serializable]
	public class BtnEvConfirmMsg
	{
		[SerializeField]
		GameObject m_btnEvConfirmMsg;
		[SerializeField]
		public Button button;

		public void SetActive(bool enable)
		{
			m_btnEvConfirmMsg.SetActive (enable);
		}
	}
	#endregion

	[SerializeField]
	BtnEvSendYell m_btnEvSendYell;
	[SerializeField]
	BtnEvConfirmMsg m_btnEvConfirmMsg;
	[SerializeField]
	GameObject m_linkSdChr;

	#region Dialog
	/// <summary>
	/// Every dialog field stays null until its opening method first runs; after that the same
	/// instance is shown again with In.
	/// </summary>
	private UIDialog m_dialogInputPt = null;
	private UIDialogSimple m_dialogSimplePtUnowne = null;
	private UIDialogSimple m_dialogSimple = null;
	private UIDialogSimple m_dialogSimpleNextRewardAlready = null;
	private UIDialog m_dialogSimpleNextReward = null;
	private UIDialogText m_dialogSimpleDialogText = null;
	private UIDialog m_dialogInputYellPtResult = null;
	private UIDialogSimple m_appDialogError = null;
	//EventInputPt
	private EventVoteInputPt m_eventVoteInputPt = null;
	//TouchScreen
	private TouchScreen m_touchScreen = null;
	//EventCutin
	private EventVoteCutin m_eventVoteCutin = null;
	//EventYellPtResult
	private EventVoteYellPtResult m_eventVoteYellPtResult = null;
	#endregion

	/// <summary>
	/// Last amount reported by the input dialog through setCheerPoint, and the value api sends; a
	/// null report stores 0.
	/// </summary>
	private uint m_cheerPoint;

	/// <summary>
	/// Reward item description built once in Init and passed to the next-reward dialog's Setup by
	/// both inNextReward and DisplayUpdate.
	/// </summary>
	private Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject titlEventInfo;

	private EventVoteChrMainMsg m_eventVoteChrMainMsg;
	private SdChr m_sdChr;
	private UIDialogEventPtRewardMain m_eventPtRewardMain;

	/// <summary>
	/// Coroutine that yields false while it waits for the easy-cheer message panel to finish
	/// initialising, then yields true once setup is done.
	/// </summary>
	public override System.Collections.IEnumerator Init()
	{
		// ヘッダー情報周りをセッティング
		m_ctrlFullName.labelTitle.SetFixedString(AppScene<AppSceneEventVoteChrMain>.Instance.StringData.CharaNameTitle);

		// SDテクスチャデータ取得
		Texture sdTexture = AppResourceManager.Load<Texture>(AppScene<AppSceneEventVoteChrMain>.Instance.Path.PathSdTexture, "EventVoteChrMain");
		// SD生成
		m_sdChr = new SdChr (m_linkSdChr, App.UI.Footer);
		// テクスチャセット
		m_sdChr.SetTexture (sdTexture);

		// 次の獲得報酬のやつ
		m_ctrlNextTitle.button.SetDelegate(delegate
		{
			// With the title already earned, the plain "already" notice opens; otherwise the
			// reward dialog with its item view opens.
			if (AppScene<AppSceneEventVoteChrMain>.Instance.Data.TitleAlreadyGet){
				inNextRewardAlready ();
			}else{
				inNextReward ();
			}

		}, Button.ButtonType.Click);

		titlEventInfo = new Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject ();

		titlEventInfo.type = 23;
		titlEventInfo.option_id = AppScene<AppSceneEventVoteChrMain>.Instance.SceneData.CheerPlaceObject.title_id;
		titlEventInfo.num = 0;

		// Voice,SE参照クラス
		if (m_eventCueSheetInfo == null)
		{
			// Built only when missing, so a repeated Init keeps the existing helper; the download
			// list and the cut-in read their paths and names from it.
			m_eventCueSheetInfo = new EventCueSheetInfo (AppScene<AppSceneEventVoteChrMain> .Instance.SceneData.CharaId);
		}

		// Stays false unless the section is End and IsEventVoteFavorite is set; in that case
		// finishDel clears it when the message panel's Init completes, which releases the loop
		// below.
		bool wait = false;

		// None, Normal and BeforeEnd add nothing here; only End can add the megaphone and the
		// message panel.
		switch (AppScene<AppSceneEventVoteChrMain> .Instance.Data.VoteSection) {
		case Sys.VoteSection.None:
		case Sys.VoteSection.Normal:
		case Sys.VoteSection.BeforeEnd:
			break;

		case Sys.VoteSection.End:
			if (AppScene<AppSceneEventVoteChrMain>.Instance.Data.CheerPoint > 0) {
				// 応援済みの場合はメガホンを持たせる
				m_sdChr.SetBody ("Prefab/3D/OptionParts/Tool_Megaphone.prefab");
			}

			// かんたん応援済みの文言
			if( AppScene<AppSceneEventVoteChrMain>.Instance.Data.IsEventVoteFavorite )
			{
				wait = true;
				System.Action finishDel = () => {wait = false;};

				GameObject go=AppUIManager.CreateInstancePanel("Prefab/UI/Event/Event_Vote_ChrMain_Msg.prefab", "EventVoteChrMain");
				m_eventVoteChrMainMsg=go.GetComponent<EventVoteChrMainMsg>();
				// Init is passed as Off's completion callback, so it only runs after the panel has
				// finished hiding.
				m_eventVoteChrMainMsg.Off((go2) => m_eventVoteChrMainMsg.Init(finishDel));

				// The confirm button reopens the same message panel each time it is pressed.
				m_btnEvConfirmMsg.SetActive(true);
				m_btnEvConfirmMsg.button.SetDelegate(delegate{
					m_eventVoteChrMainMsg.In();
				}, EventVoteChrMainBase.Button.ButtonType.Click);
			}
			break;
		}

		// 表示ステータス更新
		DisplayUpdateAnime();

		DisplayUpdate ();

		// Yields false once per frame until the message panel reports completion through
		// finishDel.
		while (wait)
		{
			yield return false;
		}

		yield return true;
	}

	public void DisplayUpdateAnime()
	{
		// Only VoteAfter adds the heart effect; the other statuses only replay the SD animations.
		switch (AppScene<AppSceneEventVoteChrMain> .Instance.Data.EventStatus) {
		case AppSceneEventVoteChrMain.EventData.EnumEventStatus.VoteBefore:
			break;

		case AppSceneEventVoteChrMain.EventData.EnumEventStatus.VoteAfter:
			GameObject effGo = m_sdChr.SetEff01 ("Prefab/3D/EtudeMain/Eff/Eff_Heart.prefab");

			EtudeEffHeart ame = effGo.GetComponent<EtudeEffHeart> ();
			ame.EmptyAnimator ();
			break;

		case AppSceneEventVoteChrMain.EventData.EnumEventStatus.VoteEndVoted:
			break;

		case AppSceneEventVoteChrMain.EventData.EnumEventStatus.VoteEndNoVote:
			break;
		}

		// Runs for every status and plays the act, face, angle and shadow animations named in the
		// scene data.
		m_sdChr.In ();
	}

	#region DisplayUpdate

	/// <summary>
	/// Called from Init and again after the result dialog closes, so each label and button state is
	/// rebuilt from the current scene data.
	/// </summary>
	public override void DisplayUpdate()
	{
		// 応援ポイント
		if (AppScene<AppSceneEventVoteChrMain>.Instance.Data.CheerPoint > 0) {
			// The "#,0" format groups thousands and drops decimals, so 12345 becomes "12,345".
			// With CheerPoint at 0, both the record and the ranking labels show "-".
			m_ctrlRecord.labelNum.SetFixedString (AppScene<AppSceneEventVoteChrMain>.Instance.Data.CheerPoint.ToString ("#,0"));
			m_ctrlRanking.labelNum.SetFixedString (AppScene<AppSceneEventVoteChrMain>.Instance.Data.YellRanking.ToString ("#,0"));
		} else {
			m_ctrlRecord.labelNum.SetFixedString ("-");
			m_ctrlRanking.labelNum.SetFixedString ("-");
		}

		#region 応答時間に寄る表示変更
		switch (AppScene<AppSceneEventVoteChrMain>.Instance.Data.VoteSection) {
		case Sys.VoteSection.None:
		// Unknown sections share None's branch: an error is logged and the controls are left as
		// they were.
		default:
			App.LogError ("It is not a voting event : event id is " + AppScene<AppSceneEventVoteChrMain>.Instance.SceneData.EventId);
			break;

		case Sys.VoteSection.Normal:
		case Sys.VoteSection.BeforeEnd:

			m_ctrlNextTitle.SetActive (true);
			m_btnEvSendYell.SetActive (true);
			m_ctrlRanking.SetActive (true);

			// ランキング更新
			System.DateTime time = AppScene<AppSceneEventVoteChrMain>.Instance.Data.RankingDate;
			// The ranking date goes in as two arguments, month/day and 24-hour hour:minute.
			m_ctrlRanking.labelTime.SetFixedString (time.ToString ("MM/dd"), time.ToString ("HH:mm"));

			//NextTitle 次の獲得報酬
			m_ctrlNextTitle.labelNum.SetFixedString (AppScene<AppSceneEventVoteChrMain>.Instance.Data.UpToTitleEarn);

			//「応援メッセージを送る」ボタン
			if (AppScene<AppSceneEventVoteChrMain>.Instance.Data.HaveCheerPoint > 0) {
				// The delegate is reassigned on every refresh, so the button follows the current
				// balance: color 0 opens the input dialog, and with no points color 1 opens the
				// not-owned notice.
				m_btnEvSendYell.button.SetLabelColor (0);
				m_btnEvSendYell.button.SetDelegate (inInputPt, Button.ButtonType.Ok);
			} else {
				m_btnEvSendYell.button.SetLabelColor (1);
				m_btnEvSendYell.button.SetDelegate (inInputPtUnowned, Button.ButtonType.Ok);
			}

			// EventInputPtがある場合ここでDisplayUpdate
			if (m_eventVoteInputPt != null) {
				// Refreshes the input dialog's contents only if that dialog has already been
				// created.
				m_eventVoteInputPt.DisplayUpdate ();
			}	
			break;

		case Sys.VoteSection.End:

			// Once voting has ended, the ranking, next title and send button are all hidden.
			m_ctrlRanking.SetActive (false);
			m_ctrlNextTitle.SetActive (false);
			m_btnEvSendYell.SetActive (false);
			break;
		}
		#endregion

		// EventMainMenu 情報更新
		if (MonoSingleton<EventStaticMenu>.Instance != null) {
			MonoSingleton<EventStaticMenu>.Instance.VoteInfoPtUpdate();
		}

		// Set only after inNextReward has run once; this keeps the reward text in step with
		// UpToTitleEarn.
		if (m_eventPtRewardMain != null) {
			m_eventPtRewardMain.Setup (AppScene<AppSceneEventVoteChrMain>.Instance.StringData.DialogNextRewardText (AppScene<AppSceneEventVoteChrMain>.Instance.Data.UpToTitleEarn), titlEventInfo, "EventVoteChrMain");
		}

	}
	#endregion


	#region IN / OUT
	public override void In(GameObjectDelegate finishDel = null)
	{
		m_animeMain.In(finishDel);
	}

	public override void Out(GameObjectDelegate finishDel = null)
	{
		m_animeMain.Out(finishDel);
	}
	#endregion

	/// <summary>
	/// Private SD character whose In plays the four animation names currently held in the scene
	/// data.
	/// </summary>
	private class SdChr : SdChrBase
	{
		public SdChr(GameObject parent, App.UI type) : base(parent, type) {}

		public override void In()
		{
			PlayAct(AppScene<AppSceneEventVoteChrMain>.Instance.Data.EventAnimeNameAct);
			PlayFace(AppScene<AppSceneEventVoteChrMain>.Instance.Data.EventAnimeNameFace);
			PlayAngle(AppScene<AppSceneEventVoteChrMain>.Instance.Data.EventAnimeNameAngle);
			PlayShadow(AppScene<AppSceneEventVoteChrMain>.Instance.Data.EventAnimeNameShadow);
		}
	}

	#region NextRewaed
	/// <summary>
	/// Builds the small reward dialog once, with an OK button that closes it, and runs Setup at
	/// creation. Later refreshes of its content come from DisplayUpdate.
	/// </summary>
	private void inNextReward()
	{
		if (m_dialogSimpleNextReward == null) {
			m_dialogSimpleNextReward = UIDialogManager.Create(
				UIDialog.Window.Small,
				UIDialog.Icon.Reward,
				AppScene<AppSceneEventVoteChrMain>.Instance.StringData.DialogNextRewardTitle(),
				"prefab/UI/Event/DialogContS_NextReward.prefab",
				UIDialog.Button.L_Po,
				UIDialogManagerBase.GetButtonLabel(UIDialog.ButtonLabel.Ok),
				obj => {
					m_dialogSimpleNextReward.Out();
				}
				, App.UI.Front, "EventVoteChrMain"
			);
			m_dialogSimpleNextReward.name = "DialogNextReward";
			m_eventPtRewardMain = m_dialogSimpleNextReward.ui.GetComponent<UIDialogEventPtRewardMain> ();
			m_eventPtRewardMain.Setup (AppScene<AppSceneEventVoteChrMain>.Instance.StringData.DialogNextRewardText (AppScene<AppSceneEventVoteChrMain>.Instance.Data.UpToTitleEarn), titlEventInfo, "EventVoteChrMain");
		}
		m_dialogSimpleNextReward.In();
	}
	#endregion

	#region NextRewaedAlready
	/// <summary>
	/// Text-only variant used when TitleAlreadyGet is set; it has no item view and needs no Setup.
	/// </summary>
	private void inNextRewardAlready()
	{
		if (m_dialogSimpleNextRewardAlready == null) {
			m_dialogSimpleNextRewardAlready = UIDialogManager.CreateSimple_Ok(
				UIDialog.Icon.Reward,
				AppScene<AppSceneEventVoteChrMain>.Instance.StringData.DialogNextRewardTitle(),
				AppScene<AppSceneEventVoteChrMain>.Instance.StringData.DialogNextRewardAlreadyText(),
				obj => {
					m_dialogSimpleNextRewardAlready.Out();
				}
				, App.UI.Front, "EventVoteChrMain"
			);
			m_dialogSimpleNextRewardAlready.name = "DialogNextRewardAlready";
		}
		m_dialogSimpleNextRewardAlready.In();
	}
	#endregion

	#region InputPt
	/// <summary>
	/// Builds the large input dialog once. Its component receives a callback that enables or
	/// disables the right-hand send button and setCheerPoint to report the chosen amount.
	/// </summary>
	private void inInputPt()
	{
		if (m_dialogInputPt == null) {
			m_dialogInputPt = UIDialogManager.Create(
				UIDialog.Window.Large,
				UIDialog.Icon.None,
				AppScene<AppSceneEventVoteChrMain>.Instance.StringData.DialogInputPtTitle(),
				"Prefab/UI/Event/DialogContL_InputPt.prefab",
				UIDialog.Button.L_Ne_Po,
				UIDialogManagerBase.GetButtonLabel(UIDialog.ButtonLabel.Cancel),
				obj => {
					m_dialogInputPt.Out();
				},
				AppScene<AppSceneEventVoteChrMain>.Instance.StringData.DialogInputPtButton(),
				obj => {
					// Reads m_cheerPoint at click time, so it sends whatever setCheerPoint stored
					// last.
					inConfirmDialog(m_cheerPoint);
				}
				, App.UI.Front, "EventVoteChrMain"
			);
			m_dialogInputPt.name = "DialogInputPt";
			m_eventVoteInputPt = m_dialogInputPt.ui.GetComponent<EventVoteInputPt>();
			m_eventVoteInputPt.Init(
				(bool enable) => { m_dialogInputPt.button.EnableRight(enable); },
				setCheerPoint
			);
		}
		m_dialogInputPt.In();
	}
	#endregion

	#region InputPtUnowned
	/// <summary>
	/// Opened by the send button when HaveCheerPoint is not above 0; it offers only a Close button.
	/// </summary>
	private void inInputPtUnowned()
	{
		if (m_dialogSimplePtUnowne == null) {
			m_dialogSimplePtUnowne = UIDialogManager.CreateSimple_Mi(
				UIDialog.Icon.Caution,
				AppScene<AppSceneEventVoteChrMain>.Instance.StringData.DialogInputPtUnownedTitle(),
				AppScene<AppSceneEventVoteChrMain>.Instance.StringData.DialogInputPtUnownedText(),
				UIDialogManagerBase.GetButtonLabel(UIDialog.ButtonLabel.Close),
				(GameObject go) => { m_dialogSimplePtUnowne.Out(); },
				App.UI.Front, "EventVoteChrMain"
			);
			m_dialogSimplePtUnowne.name = "DialogPtUnowne";
		}
		m_dialogSimplePtUnowne.In();
	}
	#endregion

	private void setCheerPoint(uint? cheerPoint)
	{
		m_cheerPoint = ((cheerPoint != null) ? cheerPoint.Value : 0);
	}

	#region ConfirmDialog
	/// <summary>
	/// The dialog is reused, so its text is rebuilt from point on every open; point arrives as the
	/// uint m_cheerPoint widened to long.
	/// </summary>
	private void inConfirmDialog(long point)
	{
		if (m_dialogSimple == null) {
			m_dialogSimple = UIDialogManager.CreateSimple_Ne_Po(
				UIDialog.Icon.Caution,
				AppScene<AppSceneEventVoteChrMain>.Instance.StringData.DialogConfirmDialogTitle(),
				string.Empty,
				UIDialogManagerBase.GetButtonLabel(UIDialog.ButtonLabel.No),
				(GameObject go) => { m_dialogSimple.Out(); },
				UIDialogManagerBase.GetButtonLabel(UIDialog.ButtonLabel.Yes),
				(GameObject go) => { inConfirmDialogOut(); },
				App.UI.Fore, "EventVoteChrMain"
			);
			m_dialogSimple.name = "DialogConfirm";
			m_dialogSimpleDialogText = m_dialogSimple.ui.GetComponent<UIDialogText> ();

		}
		m_dialogSimpleDialogText.label.text = AppScene<AppSceneEventVoteChrMain>.Instance.StringData.DialogConfirmDialogText(point);
		m_dialogSimple.In ();
	}
	#endregion

	#region ConfirmDialogOut
	/// <summary>
	/// Gives api a continuation that closes the confirm dialog, then the input dialog, and only
	/// then runs the action api picked. Whatever follows the vote therefore starts after both
	/// dialogs are gone.
	/// </summary>
	private void inConfirmDialogOut()
	{
		api(action =>
			m_dialogSimple.Out(go2 =>
				m_dialogInputPt.Out(go3 =>
					action()
				)
			)
		);
	}
	#endregion

	#region api
	/// <summary>
	/// Sends m_cheerPoint for the scene's event and character. OK leads to the asset download and
	/// then the cut-in, or to the result dialog if the download failed. NotEnoughCheerPoint opens
	/// the error dialog that returns to the top scene, and any other status opens the network error
	/// dialog. Every branch goes through finishDel, so the dialogs close first.
	/// </summary>
	private void api(System.Action<System.Action> finishDel)
	{
		SysRequestCheer.Vote(
			AppScene<AppSceneEventVoteChrMain>.Instance.SceneData.EventId,
			AppScene<AppSceneEventVoteChrMain>.Instance.SceneData.CharaId,
			m_cheerPoint,
			(Comm.Api.enStatusCode statusCode) =>
			{
				if (statusCode == Comm.Api.enStatusCode.OK) {
					finishDel(() => { StartCoroutine (download (delegate(bool isError) {
						if (!isError) {
							// カットイン演出
							startCutin ();
						} else {
							// それ以外はエラー用のダイアログ
							inYellPtResult ();
						}
					})); });
				} else {
					if(statusCode == Comm.Api.enStatusCode.NotEnoughCheerPoint){
						finishDel( () => inDialogError() );
					}else{
						finishDel( () => DialogNetworkError.OpenTop( statusCode ) );
					}
				}
			}
		);
	}
	#endregion

	#region inDialogError
	/// <summary>
	/// Built once; closing it hides the dialog and then jumps to the top scene.
	/// </summary>
	private void inDialogError()
	{
		if (m_appDialogError == null) {
			string dialogTitle = AppScene<AppSceneEventVoteChrMain>.Instance.StringData.DialogErrorTitle();
			string dialogText = AppScene<AppSceneEventVoteChrMain>.Instance.StringData.DialogErrorText();
			m_appDialogError = UIDialogManager.CreateSimple_Mi(
				UIDialog.Icon.Caution,
				dialogTitle,
				dialogText,
				SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_Close),
				(GameObject go) => {
					m_appDialogError.Out (go_ => {
						AppSceneManager.JumpTop();
					});
				}, App.UI.Fore, "Digest");
		}		
		m_appDialogError.In();
	}
	#endregion

	#region 応援カットイン演出↓ここから
	#region startCutin
	/// <summary>
	/// The touch screen is created once and its collider enabled so taps reach it; cutinOut
	/// disables the collider again.
	/// </summary>
	private void startCutin()
	{
		// タッチスクリーン生成
		if (m_touchScreen == null) {
			GameObject touchScreenObj = AppUIManager.CreateInstance ("Prefab/UI/Dialog/TouchScreen.prefab", App.UI.Front, "EventVoteChrMain");
			m_touchScreen = touchScreenObj.GetComponent<TouchScreen> ();
		}

		// ScreenTapを押せるようにする
		m_touchScreen.Collider.enabled = true;

		// 演出開始
		StartCoroutine( cutin ());
	}
	#endregion

	#region cutin
	/// <summary>
	/// Keeps the loading indicator on while the cut-in's Init coroutine runs, and steps that
	/// enumerator by hand so its yields pass through this coroutine.
	/// </summary>
	private System.Collections.IEnumerator cutin()
	{
		AppLoading.On ();

		// Cutin生成
		if (m_eventVoteCutin == null) {
			GameObject cutinObj = AppUIManager.CreateInstancePanel ("Prefab/UI/Event/Event_Vote_Cutin.prefab", "EventVoteChrMain");
			m_eventVoteCutin = cutinObj.GetComponent<EventVoteCutin> ();
		} else {
			m_eventVoteCutin.SetActive (true);
		}

		// ここでCutinにキャラ音声のCueSheet名を渡しておく
		var e = m_eventVoteCutin.Init (m_eventCueSheetInfo.CharaCueSheetName);

		while (e.MoveNext ()) {
			yield return e.Current;
		};

		// タッチスクリーンのタップで飛ばせるように
		UIEventListener.Get (m_touchScreen.Collider.gameObject).onClick = (go) => {
			MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();
			cutinOn(true);
		};

		// CueSheet追加
		m_eventCueSheetInfo.AddCueSheet ();

		AppLoading.Off ();

		// 格ゲー起動
		m_eventVoteCutin.In (go => {
			cutinOn (false);
		});

		yield return true;
	}
	#endregion

	#region cutinOn
	// cutinOnの分割　タップで飛ばせるかどうかを分ける
	private void cutinOn(bool isTap)
	{
		// 格ゲー On
		UIEventListener.Get (m_touchScreen.Collider.gameObject).onClick = (go) => {
			MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();
			cutinOut ();
		};

		// 格ゲー開始
		if (isTap) {
			m_eventVoteCutin.ForceOn (null);
		} else {
			m_eventVoteCutin.On (null);
		}

		// ScreenTap演出ON
		m_touchScreen.In (null);
	}
	#endregion

	#region cutinOut
	/// <summary>
	/// Order matters here. The tap handler is cleared first, and the status is switched to
	/// VoteAfter before DisplayUpdateAnime, which reads it to add the heart effect. Cue sheet
	/// removal, collider disabling and the result dialog wait for the cut-in's Out to complete.
	/// </summary>
	private void cutinOut()
	{
		// 格ゲー終了
		UIEventListener.Get (m_touchScreen.Collider.gameObject).onClick = null;

		// ScreenTap演出 終了
		m_touchScreen.Out (null);

		// 演出前はVoteBefore演出後はVoteAfterに変更
		AppScene<AppSceneEventVoteChrMain> .Instance.Data.ChangeEventStatus (AppSceneEventVoteChrMain.EventData.EnumEventStatus.VoteAfter);

		// マッチョがハートを振る
		DisplayUpdateAnime ();

		// 格ゲー終了
		m_eventVoteCutin.Out (go3 => {
			// Cutin演出完了のタイミングでCueSheet削除
			m_eventCueSheetInfo.RemoveCueSheet ();

			// ScreenTapを押せなくする
			m_touchScreen.Collider.enabled = false;

			// 演出が終了したら応答結果表示
			inYellPtResult();
		}
		);
	}
	#endregion

	#region InputPtResult
	/// <summary>
	/// Built once, but Init runs on every open. Closing it calls DisplayUpdate after Out so the
	/// labels pick up the new totals.
	/// </summary>
	private void inYellPtResult()
	{
		if (m_dialogInputYellPtResult == null) {
			m_dialogInputYellPtResult = UIDialogManager.Create(
				UIDialog.Window.Middle,
				UIDialog.Icon.Info,
				AppScene<AppSceneEventVoteChrMain>.Instance.StringData.DialogYellPtResultTitle(),
				"Prefab/UI/Event/DialogContM_YellPtResult.prefab",
				UIDialog.Button.L_Mi,
				UIDialogManagerBase.GetButtonLabel(UIDialog.ButtonLabel.Close),
				obj => {
					m_dialogInputYellPtResult.Out(go => DisplayUpdate());
				}
				, App.UI.Front, "EventVoteChrMain"
			);
			m_dialogInputYellPtResult.name = "DialogYellPtResult";
			m_eventVoteYellPtResult = m_dialogInputYellPtResult.ui.GetComponent<EventVoteYellPtResult> ();
		}
		m_eventVoteYellPtResult.Init();
		m_dialogInputYellPtResult.In();
	}
	#endregion

	#region ダウンロード
	/// <summary>
	/// Queues eight paths and requests them all before waiting on each in list order. Null requests
	/// are skipped. The first failing request sets the error flag and ends the wait loop, so
	/// requests after it are not awaited. The callback then receives the flag.
	/// </summary>
	private System.Collections.IEnumerator download(System.Action<bool> onDownloadAfterAction)
	{
		bool _isError = false;

		List <string> m_downloadList = new List<string>();
		List <AppResourceManager.Request> m_requestList = new List<AppResourceManager.Request>();

		// 格ゲープレハブ
		m_downloadList.Add("Prefab/UI/Event/Event_Vote_Cutin.prefab");
		m_downloadList.Add("Prefab/UI/Event/DialogContM_YellPtResult.prefab");
		// SD,立ち絵
		m_downloadList.Add(AppScene<AppSceneEventVoteChrMain>.Instance.Path.PathChrTexture);
		m_downloadList.Add(AppScene<AppSceneEventVoteChrMain>.Instance.Path.PathSdTexture);

		// Voice,SE
		m_downloadList.Add(m_eventCueSheetInfo.CharaAcbDownloadPath);
		m_downloadList.Add(m_eventCueSheetInfo.CharaAwbDownloadPath);
		m_downloadList.Add(m_eventCueSheetInfo.SeAcbDownloadPath);
		m_downloadList.Add(m_eventCueSheetInfo.SeAwbDownloadPath);

		int _count = m_downloadList.Count;

		for (int i = 0; i < _count; i++)
		{
			// ダウンロードリクエスト
			AppResourceManager.Request request = AppResourceManager.Download(m_downloadList[i], "EventVoteChrMain");
			m_requestList.Add(request);
		}

		int _count2 = m_requestList.Count;
		for (int i = 0; i < _count2; i++)
		{
			// NULLならスキップ ローカル参照と分かる
			if (m_requestList[i] == null)
			{
				continue;
			}

			while (m_requestList[i].keepWaiting)
			{
				// Yields false once per frame while this request is still in progress.
				yield return false;
			}

			if (m_requestList[i].IsError)
			{
				_isError = true;
				// 失敗したら抜ける
				break;
			}
		}

		onDownloadAfterAction (_isError);

		yield return true;
	}
	#endregion
	#endregion
	#region 応援カットイン演出↑ここまで
	#endregion

	#region IEventCueSheetInfo
	/// <summary>
	/// Created in Init from the scene's character id; the download list and cut-in use it.
	/// </summary>
	EventCueSheetInfo m_eventCueSheetInfo;

	/// <summary>
	/// Holds a voice cue sheet for one character and a shared event SE cue sheet, and exposes their
	/// download paths and the voice sheet's name.
	/// </summary>
	public class EventCueSheetInfo{
		SysSound.CueSheetInfo m_cueSheetInfoChara;
		SysSound.CueSheetInfo m_cueSheetInfoSe;

		public EventCueSheetInfo(int charaId){
			m_cueSheetInfoSe = SysSound.GetEventVoteSe();
			m_cueSheetInfoChara = SysSound.GetEventVoteVoice(charaId);
		}

		public string CharaAcbDownloadPath{
			get{ return m_cueSheetInfoChara.cueSheetAcbDownloadPath; }
		}
		public string CharaAwbDownloadPath{
			get{ return m_cueSheetInfoChara.cueSheetAwbDownloadPath; }
		}

		public string SeAcbDownloadPath{
			get{ return m_cueSheetInfoSe.cueSheetAcbDownloadPath; }
		}
		public string SeAwbDownloadPath{
			get{ return m_cueSheetInfoSe.cueSheetAwbDownloadPath; }
		}

		public string CharaCueSheetName{
			get{ return m_cueSheetInfoChara.cueSheetName; }
		}

		/// <summary>
		/// Adds each sheet only when the manager has none under that name, so calling it again adds
		/// no duplicates.
		/// </summary>
		public void AddCueSheet(){
			AppCueSheet cueSheetChara = MonoSingleton<AppCueSheetManager>.Instance.getCueSheet (m_cueSheetInfoChara.cueSheetName);
			if (cueSheetChara == null) {
				cueSheetChara = MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(
					m_cueSheetInfoChara.cueSheetName,
					false,
					m_cueSheetInfoChara.cueSheetPath
				);
			}

			AppCueSheet cueSheetSe = MonoSingleton<AppCueSheetManager>.Instance.getCueSheet (m_cueSheetInfoSe.cueSheetName);
			if (cueSheetSe == null) {
				cueSheetSe = MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(
					m_cueSheetInfoSe.cueSheetName,
					false,
					m_cueSheetInfoSe.cueSheetPath
				);
			}
		}

		/// <summary>
		/// Removes both sheets by name without first checking that they were added.
		/// </summary>
		public void RemoveCueSheet(){
			MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet (m_cueSheetInfoChara.cueSheetName);
			MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet (m_cueSheetInfoSe.cueSheetName);
		}
	}

	#endregion
}
