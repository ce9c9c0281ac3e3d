/*
 * Drives the rookie challenge main panel. Init builds the nine task panels, hooks up the menu,
 * touch and dialog callbacks, and loads textures. Request fetches progress from the server and
 * then calls Play. Play runs the intro animation, the optional sub-tutorial and the voice.
 * playAnimeChack then gathers rewards that are cleared but not yet received, plus the all-clear
 * reward once every task is done. playAnime flips the rewarded panels, clearAnime turns the whole
 * board when everything is done, and the dialog manager shows the rewards. m_proc.Func records
 * which animation is running so that onScreen can skip it with a tap.
 */
using UnityEngine;

using System.Collections.Generic;

/// <summary>
/// 敏腕Pタブメイン
/// </summary>
public class ChallengeRookieMain : MonoBehaviour {

	#region Path

	private const string PathPanel = "Prefab/UI/Challenge/Challenge_Rookie_SubPanel.prefab";

	private const string PathCharMain = "Img/Chr20/Chr20_041_001.png";
	private const string PathPanelMain = "Img/ChallengeImg/ChallengeImg_001.png";
	#endregion

	#region Constant

	private const int ChallengeNum = 9;

	private const int FirstRewardIndex = 0;

	#endregion

	#region SerializeField Field

	[SerializeField]
	private GameObject[] m_linkItem = null;

	[SerializeField]
	private Animator m_animePanelTurn = null;
	[SerializeField]
	private Animator m_animePanelMain = null;

	[SerializeField]
	private Animator m_animeCharaMain = null;
	[SerializeField]
	private Animator m_animeCharaMessageMain = null;

	[SerializeField]
	private UITexture m_chr = null;
	[SerializeField]
	private UITexture m_panel = null;

	#endregion
	#region Private Field

	/// <summary>
	/// Filled in createItemInit: index ii holds the panel for task ID ii + 1.
	/// </summary>
	private ChallengeRookiePanelMain[] m_panelMain = new ChallengeRookiePanelMain[ChallengeNum];

	private GameObject m_touchScreen = null;

	private AnimatorHelper m_animeTurn = null;
	private AnimatorHelper m_animeMain = null;

	private AnimatorHelper m_animeChara = null;
	private AnimatorHelper m_animeCharaMessage = null;

	private List<Sys.RewardItem> m_rewardList = new List<Sys.RewardItem>();

	/// <summary>
	/// Counts panels that were already cleared and received when created. It is added to
	/// m_rewardList.Count to tell whether all tasks are done.
	/// </summary>
	private int m_offCount = 0;

	/// <summary>
	/// The action to run once the turn animation ends. It is kept so that a tap during the
	/// animation can still reach the reward dialog.
	/// </summary>
	private System.Action m_turnFinish = null;

	private Procedure m_proc = new Procedure();

	private AppCueSheet m_cueSheet = null;

	#endregion

	public GameObject TouchScreen {
		set{ m_touchScreen = value; }
	}

	public void Init() {

		//TitleBar
		setTitle();


		m_animeTurn = AnimatorHelper.Get(m_animePanelTurn);
		m_animeMain = AnimatorHelper.Get(m_animePanelMain);

		m_animeChara = AnimatorHelper.Get(m_animeCharaMain);
		m_animeCharaMessage = AnimatorHelper.Get(m_animeCharaMessageMain);

		//現画面終了開始デリゲートを設定
		MonoSingleton<StaticMenu>.Instance.SetBeginDelegate(() => endScreen(MonoSingleton<StaticMenu>.Instance.Finish));
		//ページTOPに戻るを押した
		MonoSingleton<StaticMenu>.Instance.SetPageTop(() => endScreen(pageTop));

		createItemInit();

		// The dialog manager calls jump after the ToPresent button, and free after either button's
		// Out animation.
		MonoSingleton<ChallengeRookieDialogManager>.Instance.OnJump = jump;


		TouchScreen touch = m_touchScreen.GetComponent<TouchScreen> ();

		touch.Anime.gameObject.SetActive(false);
		touch.Collider.enabled = true;
		AppClickSoundEventClick.Get (touch.Collider.gameObject).onClick += onScreen;

		m_chr.mainTexture = AppResourceManager.Load<Texture>(PathCharMain, AppSceneChallengeRookie.TagName);
		m_panel.mainTexture = AppResourceManager.Load<Texture>(PathPanelMain, AppSceneChallengeRookie.TagName);


		SysSound.CueSheetInfo chalRookieSE = SysSound.GetChallengeRookieSe();
		MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(chalRookieSE.cueSheetName, false, chalRookieSE.cueSheetPath);

		MonoSingleton<ChallengeRookieDialogManager>.Instance.OnClose = free;
	}

	public void Request() {
		SysRequestChallengeRookie.InitRequest((statusCode) => {
			if(statusCode != Comm.Api.enStatusCode.OK)
			{
				DialogNetworkError.OpenTop(statusCode);
			}else {
				Play ();
			}
		});
	}

	private void onScreen(GameObject go) {


		// A tap while panels flip replays them through their Off path instead. A tap while the
		// board turns jumps it to Off and still runs m_turnFinish. Clearing Func makes a second
		// tap do nothing.
		if(m_proc.Func == playItem) {
			playAnime(false);
			m_proc.Func = null;
		}
		else if(m_proc.Func == clearAnime) {
			turnAnime(m_turnFinish, false);
			m_proc.Func = null;
		}


	}

	/// <summary>
	/// Empty: playItem and the parameterless clearAnime only mark which animation m_proc is in.
	/// </summary>
	private void playItem() {
	}

	private void clearAnime() {
	}

	private void createItemInit() {
		//ここでまずパネル作る
		for(int ii = 0; ii < ChallengeNum; ii++){

			GameObject panel = AppUIManager.CreateInstance(PathPanel, m_linkItem[ii], AppSceneChallengeRookie.TagName);

			ChallengeRookiePanelMain rookiePanel = panel.GetComponent<ChallengeRookiePanelMain>();
			
			m_panelMain[ii] = new ChallengeRookiePanelMain();
			m_panelMain[ii] = rookiePanel;

			rookiePanel.Init(ii + 1);

			rookiePanel.BeforeJump = endScreen;

			// PlayOff returns true for a task that is both cleared and received, and shows it as
			// off.
			if (rookiePanel.PlayOff ()) {
				++m_offCount;
			}
		}

		//最初から全部オフだったら剥がしにかかれ
		if (m_offCount == ChallengeNum) {
			// All nine tasks were already done before this visit, so the board starts in its Off
			// state.
			m_animeTurn.Play ("Off");
		}
	}

	/// <summary>
	/// 再生します
	/// </summary>
	public void Play() {

		GameObjectDelegate playMainFinish = (go) => {
			// Runs after the intro animation. When the sub-tutorial is shown, the voice and reward
			// playback wait for its In callback.
			AppUICollider.Off();
			if (SysRequestTutorial.IsSub(TutorialSubDef.ScreenType.Rookie))
			{
				AppScene<AppSceneChallengeRookie>.Instance.subTutorial.In(() => {
					playVoice();
					playAnimeChack();
				});
			} else
			{
				playVoice();
				playAnimeChack();
			}

		};

		m_animeMain.Play("In", playMainFinish);

		m_animeChara.Play ("In");
		m_animeCharaMessage.Play ("In");
	}

	/// <summary>
	/// voice再生
	/// </summary>
	private void playVoice()
	{
		// m_cueSheet is set only here, and only when the system voice option is on. stopVoice
		// checks the same option before using it.
		if (SysOption.IsOptionSystemVoice) {
			SysSound.CueSheetInfo navi = SysSound.GetNaviVoice ();
			m_cueSheet = MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(navi.cueSheetName, false, navi.cueSheetPath);
			m_cueSheet.playVoice("0", null);
		}
	}
	/// <summary>
	/// voice停止
	/// </summary>
	private void stopVoice()
	{
		if (SysOption.IsOptionSystemVoice) {
			m_cueSheet.stop();
		}
	}

	private void playAnimeChack() {

		for (int ii = 0; ii < ChallengeNum; ii++) {
			ChallengeRookiePanelMain main = m_panelMain[ii];

			Sys.RewardItem item = main.GetRewardItem ();

			if (item == null) {
				continue;
			}
			// GetRewardItem also marks the panel to turn, so PlayTurn later animates only these
			// panels.
			m_rewardList.Add (item);
		}

		//全クリア報酬の獲得を取得
		setAllCrearReward ();

		if (m_rewardList.Count != 0) {
			playAnime (true);
		} else {
			// With nothing to receive, free hides the touch screen at once.
			free ();
		}

	}

	private void setAllCrearReward() {
		//どっちかがクリア以外なら無視
		int actorClearCount = m_rewardList.Count + m_offCount;

		if(actorClearCount != ChallengeNum) {
			return;
		}

		Comm.Core.Api.Task.Rookie.Response.Main main = Comm.ApiCommManager.Instance.DataStoreReader.TaskRookie.body;
		if(main == null) {
			return;
		}
		if(main.task_rookie_all_achievement == null) {
			return;
		}
		if(main.task_rookie_all_achievement.item_event_info == null) {
			return;
		}

		if (main.task_rookie_all_achievement.item_event_info.Length == 0) {
			return;
		}

		//全クリア報酬
		Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject item = main.task_rookie_all_achievement.item_event_info [FirstRewardIndex];
		Sys.RewardItem rewardItem = new Sys.RewardItem (item.type, item.num, item.option_id);
		m_rewardList.Add (rewardItem);

	}


	private void playAnime(bool isPlay) {

		System.Action playTurnFinish = null;

		//１枚クリアだったら
		if (m_rewardList.Count == 1) {
			playTurnFinish = () => {

				m_turnFinish = () => {

					MonoSingleton<ChallengeRookieDialogManager>.Instance.InReward(m_rewardList[FirstRewardIndex]);
				};
				clearAnime(m_turnFinish);
			};
		}
		//複数クリアだったら
		else {
			playTurnFinish = () => {

				m_turnFinish = () => {

					MonoSingleton<ChallengeRookieDialogManager>.Instance.InRewardMany(m_rewardList.ToArray());
				};
				clearAnime(m_turnFinish);
			};
		}


		//めくる！

		if (isPlay) {
			m_proc.Func = playItem;
		}

		bool IsFirstAnime = false;
		for( int ii = 0; ii < ChallengeNum; ii++) {

			ChallengeRookiePanelMain main = m_panelMain[ii];

			// The finish callback goes only to the first panel that has a reward, so it runs at
			// most once per call. The other panels animate without one.
			if (!IsFirstAnime) {
				//未クリアファーストインデックス
				if (main.GetRewardItem () == null) {
					continue;
				}

				IsFirstAnime = true;

				if (isPlay) {
					main.PlayTurn (playTurnFinish);
				} else {
					main.Off (playTurnFinish);
				}
			} else {
				if (isPlay) {
					main.PlayTurn ();
				} else {
					main.Off ();
				}
			}
		}
	}

	private void clearAnime(System.Action finishDel) {

		//全てクリアしていたら裏面にする
		int actorClearCount = m_rewardList.Count + m_offCount;
		// setAllCrearReward adds one item when all nine are done, so the sum is then 10. For
		// example, 4 rewards (3 panels plus the all-clear) and 6 off panels turns the board, while
		// 2 rewards and 5 off panels give 7 and go straight to the dialog.
		if (actorClearCount == ChallengeNum + 1) {
			turnAnime (finishDel);
		} else {
			if (finishDel != null) {
				finishDel ();
			}
		}

	}

	private void turnAnime(System.Action finishDel, bool isPlay = true) {

		if(isPlay) {
			m_proc.Func = clearAnime;
		}

		// Stopping first lets a tap restart the animator at Off partway through Turn.
		m_animeTurn.Stop ();

		m_animeTurn.Play(isPlay ? "Turn" : "Off", (go) => {
			if (finishDel != null) {
				finishDel ();
			}
		});

	}

	private void setTitle()
	{
		string title = SysString.GetRookie(FixedStringAppStringRookie.ID.Rk_Title01);
		string subTitle = SysString.GetRookie(FixedStringAppStringRookie.ID.Rk_Title01_FlowText01);
		string titleRuby = SysString.GetRookie(FixedStringAppStringRookie.ID.Rk_Title01_FlowText02);
		string subTitleRuby = SysString.GetRookie(FixedStringAppStringRookie.ID.Rk_Title01_FlowText03);

		MonoSingleton<StaticMenu>.Instance.SetTitleBarText(title, subTitle, titleRuby, subTitleRuby);
	}

	private void endScreen(System.Action endDel) {

		stopVoice ();

		// AppUICollider.On is called again, as in the scene's Init, before the Out animations.
		// endDel runs only after the main panel's Out finishes.
		AppUICollider.On();

		m_animeMain.Play("Out", (go) => endDel());
		m_animeChara.Play ("Out");
		m_animeCharaMessage.Play ("Out");
	}

	private void pageTop() {

		AppSceneManager.Next(AppScreen.ScreenType.Mypage_Top);

	}
	private void jump() {
		// Reached from the dialog's ToPresent button. The screen plays its Out animation before
		// moving to the present list.
		endScreen(() => AppSceneManager.Next(AppScreen.ScreenType.Mypage_Pressent_List));
	}

	private void free(){
		// Deactivating the touch screen object stops onScreen from receiving taps through its
		// collider.
		m_touchScreen.gameObject.SetActive(false);
	}


}
