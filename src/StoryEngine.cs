/*
 * Runs one story scene. Init adds the scenario player and every manager as components on this
 * singleton's GameObject, stores the scene's view components, loads the base 3D prefabs, routes UI
 * touches to six managers and then starts the scenario. When the scenario ends, onEndScenario
 * picks a server request from the scene's flags and story type, and each request callback adds
 * first-read rewards and calls nextScene on success. nextScene chooses the next screen from the
 * user's main tutorial id, the lesson return value, the last-episode flag, or the next available
 * episode. Other story classes reach the managers through StoryEngine.Instance, so they are null
 * until Init has run.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using PrideRia;
using Comm;
using Comm.Api;

public class StoryEngine : MonoSingleton<StoryEngine>
{
	// ログ出力のオン/オフ
	[SerializeField] private bool m_isLog = false;

	/// <summary>
	/// View components assigned only in Init and exposed read-only below, unlike the managers,
	/// which Init creates itself with AddComponent.
	/// </summary>
	StoryMain m_storyMain;
	StoryMonologueMain 	m_storyMonologueMain;
	StoryTapAreaMain  	m_storyTapAreaMain;
	StoryFilterMain 	m_storyFilterMain;
	Story3DMain 		m_story3DMain;
	StoryDataLoader		m_dataLoader;
	StoryLimeMain		m_storyLimeMain;
	StoryInsteMain		m_storyInsteMain;

	private string	m_fileId;

	/// <summary>
	/// These have public setters, but the code shown here assigns them only in Init.
	/// </summary>
	public StoryScenarioPlayer 	scenarioPlayer { get; set; }
	public StoryTextManager  	textManager { get; set; }
	public StoryFadeManager  	fadeManager { get; set; }
	public StoryAnimationManager animationManager { get; set; }
	public StoryTweenManager	tweenManager { get; set; }
	public StoryChoiceManager	choiceManager { get; set; }
	public StoryMonologueManager monologueManager { get; set; }
	public StorySoundManager	soundManager { get; set; }
	public StoryHistoryManager	historyManager { get; set; }
	public StoryUIManager		storyUIManager { get; set; }
	public StoryInputManager	inputManager { get; set; }
	public StoryLimeManager		limeManager { get; set; }
	public StoryInsteManager	insteManager { get; set; }
	/// <summary>
	/// This class only creates these two collections empty; it neither reads nor fills them.
	/// </summary>
	public List<StoryChoiceMain> choiceList = new List<StoryChoiceMain>();
	public Dictionary<string, StorySoundPlayer> currentCueList = new Dictionary<string, StorySoundPlayer>();

	public StoryMain storyMain { get { return m_storyMain; } }
	public StoryMonologueMain storyMonologueMain { get { return m_storyMonologueMain; } }
	public StoryTapAreaMain storyTapAreaMain { get { return m_storyTapAreaMain; } }
	public StoryFilterMain storyFilterMain { get { return m_storyFilterMain; } }
	public Story3DMain story3DMain { get { return m_story3DMain; } }
	public StoryDataLoader dataLoader { get { return m_dataLoader; } }
	public StoryLimeMain storyLimeMain { get { return m_storyLimeMain; } }
	public StoryInsteMain storyInsteMain { get { return m_storyInsteMain; } }

	/// <summary>
	/// ログ出力
	/// </summary>
	/// <param name="log">ログ文字列</param>
	public static void Log(string log, string color = "white", string title = null)
	{
		// Log is static, so the flag is read through the singleton instance.
		if(MonoSingleton<StoryEngine>.Instance.m_isLog == false) return;

		// Frame 1 is the method that called Log, so methodName and className name the caller
		// rather than Log itself.
		StackFrame stackFrame = new StackFrame(1);
		string methodName = stackFrame.GetMethod().Name;
		string className = stackFrame.GetMethod().ReflectedType.Name;
	}

	#region #Init
	/// <summary>
	/// 初期化
	/// </summary>
	/// <param name="_storyMain">The story main.</param>
	public void Init (string fileId_, StoryMain _storyMain, StoryMonologueMain _storyMonologueMain, StoryTapAreaMain _storyTapAreaMain, StoryFilterMain _storyFilterMain, Story3DMain _story3DMain, StoryDataLoader _dataLoader, StoryLimeMain _storyLimeMain, StoryInsteMain _storyInsteMain, bool isAuto)
	{
		// Added first, but StartScenario is called only at the end of Init, after every manager,
		// view reference and prefab below is in place.
		scenarioPlayer = gameObject.AddComponent<StoryScenarioPlayer>();

		soundManager = gameObject.AddComponent<StorySoundManager>();
		// The sound manager is the only manager initialised with this engine, and it must exist
		// before startScenario registers the cue sheets.
		soundManager.Init(this);

		textManager = gameObject.AddComponent<StoryTextManager>();
		fadeManager = gameObject.AddComponent<StoryFadeManager>();
		animationManager = gameObject.AddComponent<StoryAnimationManager>();
		choiceManager = gameObject.AddComponent<StoryChoiceManager>();
		monologueManager = gameObject.AddComponent<StoryMonologueManager>();
		tweenManager = gameObject.AddComponent<StoryTweenManager>();
		historyManager = gameObject.AddComponent<StoryHistoryManager>();
		storyUIManager = gameObject.AddComponent<StoryUIManager>();
		inputManager = gameObject.AddComponent<StoryInputManager>();
		limeManager = gameObject.AddComponent<StoryLimeManager>();
		insteManager = gameObject.AddComponent<StoryInsteManager>();

		m_storyMain = _storyMain;
		m_storyMonologueMain = _storyMonologueMain;
		m_storyTapAreaMain = _storyTapAreaMain;
		m_storyFilterMain = _storyFilterMain;
		m_story3DMain = _story3DMain;
		m_dataLoader = _dataLoader;
		m_storyLimeMain = _storyLimeMain;
		m_storyInsteMain = _storyInsteMain;
		m_fileId = fileId_;

		// テキスト欄をクリア
		storyMain.windowNameUILabel.text = string.Empty;
		storyMain.windowUILabel.text = string.Empty;

		// ---------------------------
		// ここから仮登録↓
		// プレハブの登録
		story3DMain.storyBaseChr = AppResourceManager.Load<GameObject>("Prefab/3D/StoryMain/Story_Chr.prefab", "StoryMain");
		story3DMain.storyBaseBg = AppResourceManager.Load<GameObject>("Prefab/3D/StoryMain/Story_Bg01.prefab", "StoryMain");
		story3DMain.storyBaseBg02 = AppResourceManager.Load<GameObject>("Prefab/3D/StoryMain/Story_Bg02.prefab", "StoryMain");
		story3DMain.storyBaseObj = AppResourceManager.Load<GameObject>("Prefab/3D/StoryMain/Story_Obj01.prefab", "StoryMain");
		story3DMain.storyBaseObj02 = AppResourceManager.Load<GameObject>("Prefab/3D/StoryMain/Story_Obj02.prefab", "StoryMain");
		story3DMain.storyBaseIllust = AppResourceManager.Load<GameObject>("Prefab/3D/StoryMain/Story_Illust.prefab", "StoryMain");
		// ↑仮登録ここまで
		// ---------------------------

		// ボイスオフを表示
		storyUIManager.windowVoiceOff();

		// 進むを表示
		storyUIManager.historyBackBackOff();

		// Each SetOnTouch call gives the UI manager one touch handler, so a touch reaches all six
		// of these managers' StoryInputTouch methods.
		storyUIManager.SetOnTouch(textManager.StoryInputTouch);
		storyUIManager.SetOnTouch(animationManager.StoryInputTouch);
		storyUIManager.SetOnTouch(inputManager.StoryInputTouch);
		storyUIManager.SetOnTouch(insteManager.StoryInputTouch);
		storyUIManager.SetOnTouch(limeManager.StoryInputTouch);
		storyUIManager.SetOnTouch(monologueManager.StoryInputTouch);

		// Starting last means the scenario can use every manager, view reference and prefab set up
		// above.
		startScenario(isAuto);
	}

	/// <summary>
	/// シナリオスタート
	/// </summary>
	private void startScenario(bool isAuto)
	{
		// サウンド登録
		soundManager.AddCueSheet(this.dataLoader.soundDatas);

		//ボタンを表示
		storyUIManager.MakeButton();

		// シナリオスタートー
		scenarioPlayer.StartScenario(onEndScenario, isAuto);

		// オート
		if(isAuto == true)
		{
			// StartScenario already received isAuto; this call sets the UI's auto state to match.
			storyUIManager.AutoOn(true);
		}
	}

	#endregion

	#region #シナリオ終了詳細

	/// <summary>
	/// シナリオ終了
	/// </summary>
	private void onEndScenario()
	{
		// Passed to StartScenario as the end callback. The cue sheet is removed before any branch,
		// so every path below, including the early returns, drops the story sounds.
		Log("[シナリオ終了] NextScene");

		// サウンド除去
		soundManager.removeCueSheet();

		// 通常ストーリ閲覧モード時はシスリクを投げない
		if(AppScene<AppSceneStoryMain>.Instance.storyViewerFlag)
		{
			// In viewer mode this method sends no request and makes no screen change.
			return;
		}

		// LESSON経由で呼ばれた場合は型は1でもAPI投げない
		if(AppScene<AppSceneStoryMain>.Instance.storyReturn != null)
		{
			// A storyReturn other than null or "lesson" is only logged as fatal, and no screen
			// change follows.
			if(AppScene<AppSceneStoryMain>.Instance.storyReturn == "lesson")
			{
				apiStoryLesson();
			}
			else
			{
				App.LogFatal("[storyReturn][" + AppScene<AppSceneStoryMain>.Instance.storyReturn + "]Invalid value");
			}
		}
		// ストーリークリアメニューからはシスリクを投げない
		else if(AppScene<AppSceneStoryMain>.Instance.storyClearFlag == true)
		{
			// The clear-menu path skips the server request and goes straight to nextScene.
			nextScene();
		}
		else
		{
			// Unknown story types fall into the main-story branch through the default label.
			// Friend and overconnect types send no request and go straight to nextScene.
			switch(AppScene<AppSceneStoryMain>.Instance.storyType)
			{
			case (int)BannzaiaAPI.STORIES_TYPE_MAIN: // メインストーリー
			default:

				apiStoryMain();
				break;

			case (int)BannzaiaAPI.STORIES_TYPE_BACKSTAGE: // 楽屋ストーリー

				apiStoryBack();
				break;

			case (int)BannzaiaAPI.STORIES_TYPE_EVENT: // イベントストーリー

				apiStoryEvent();
				break;

			case (int)BannzaiaAPI.STORIES_TYPE_FRIEND: // フレンドストーリー 友達のストーリーはシスリクなし

				nextScene();
				break;

			case (int)BannzaiaAPI.STORIES_TYPE_CROSSBACKSTAGE: // クロスバックステージストーリー

				apiStoryCross();
				break;

			case (int)BannzaiaAPI.STORIES_TYPE_CAMPBACKSTAGE: // キャンプバックステージストーリー

				apiStoryCamp();
				break;

			case (int)BannzaiaAPI.STORIES_TYPE_OVERCONNECT: // オーバーコネクト 友達のストーリーはシスリクなし

				nextScene();
				break;
			}
		}
	}

	/*** StoryType 正常時のみ ***/

	private void apiStoryMain()
	{
		// Every story request callback here follows one pattern. On OK it adds that response's
		// story_first_read to rewards and calls nextScene. On AlreadyFlagged it shows an error
		// dialog whose close also calls nextScene. Any other status opens the network error
		// dialog, and the screen does not change.
		SysRequestStory.Main(
			AppScene<AppSceneStoryMain>.Instance.storyId,
			AppScene<AppSceneStoryMain>.Instance.storyEpisodeId,
			(statusCode)=>{

			switch(statusCode)
			{
			case enStatusCode.OK: // メインストーリー

				// The reward comes from the StoryMain entry of the data store, not from
				// statusCode.
				AppScene<AppSceneStoryMain>.Instance.rewards.Add( ApiCommManager.Instance.DataStoreReader.StoryMain.body.story_first_read );

				// 最終節(物語の終わり)の場合
				if(AppScene<AppSceneStoryMain>.Instance.IsLastEpisode)
				{
					// マスターの物語情報からタイトル画面の章ＩＤを保存
					Comm.Core.Api.GenericObjects.Master.MStoryAct.MStoryActObject obj = SysMaster.GetStoryActObject(AppScene<AppSceneStoryMain>.Instance.storyId);
					// The act's section_id is saved for the title screen before nextScene, which
					// reads IsLastEpisode again and may route to the staff roll.
					SysOption.SetTitleScreenIdStoryEnd(obj.section_id);
				}

				nextScene();
				break;

			case enStatusCode.AlreadyFlagged:
				errorDialogAlreadyFlagged();
				break;

			default:
				DialogNetworkError.OpenTop( statusCode );
				break;
			}
		});
	}

	private void apiStoryBack()
	{
		SysRequestStory.Backstage(
			AppScene<AppSceneStoryMain>.Instance.storyId,
			AppScene<AppSceneStoryMain>.Instance.storyEpisodeId,
			(statusCode)=>{

			switch(statusCode)
			{
			case enStatusCode.OK: // 楽屋ストーリー

				AppScene<AppSceneStoryMain>.Instance.rewards.Add( ApiCommManager.Instance.DataStoreReader.StoryBackstage.body.story_first_read );

				nextScene();
				break;

			case enStatusCode.AlreadyFlagged:
				errorDialogAlreadyFlagged();
				break;

			default:
				DialogNetworkError.OpenTop( statusCode );
				break;
			}
		});
	}

	private void apiStoryLesson()
	{
		// A lesson end chains two requests: Advend, and then, only on OK, Resume with the program
		// and lesson ids from the user's continue data. No reward is added on this path.
		SysRequestLesson.Advend(
			AppScene<AppSceneStoryMain>.Instance.storyProgramId,
			AppScene<AppSceneStoryMain>.Instance.storyId,
			AppScene<AppSceneStoryMain>.Instance.storyEpisodeId,
			(statusCode) => {
				switch(statusCode)
				{
					case enStatusCode.OK: apiLessonResume(); break;
					default:
						DialogNetworkError.OpenTop( statusCode );
						break;
				}
			}
		);
	}

	private void apiLessonResume()
	{
		SysRequestLesson.Resume(
			SysUser.Instance.u_continue.continue_main.program_id.Value,
			SysUser.Instance.u_continue.continue_main.lesson_id.Value,
			(statusCode) => {
				switch(statusCode)
				{
					case enStatusCode.OK: nextScene(); break;
					default:
						DialogNetworkError.OpenTop( statusCode );
						break;
				}
			}
		);
	}

	private void apiStoryEvent()
	{
		SysRequestStory.Event(
			AppScene<AppSceneStoryMain>.Instance.storyId,
			AppScene<AppSceneStoryMain>.Instance.storyEpisodeId,
			(statusCode)=>{

			switch(statusCode)
			{
			case enStatusCode.OK: // イベントストーリー

				AppScene<AppSceneStoryMain>.Instance.rewards.Add( ApiCommManager.Instance.DataStoreReader.StoryEvent.body.story_first_read );

				nextScene();
				break;

			case enStatusCode.AlreadyFlagged:
				errorDialogAlreadyFlagged();
				break;

			default:
				DialogNetworkError.OpenTop( statusCode );
				break;
			}
		});
	}

	private void apiStoryCross()
	{
		// The cross and camp requests send only the episode id, while main, backstage and event
		// also send storyId.
		SysRequestStory.Crossbackstage(
			AppScene<AppSceneStoryMain>.Instance.storyEpisodeId,
			(statusCode)=>{

				switch(statusCode)
				{
				case enStatusCode.OK: // クロスバックステージストーリー

					AppScene<AppSceneStoryMain>.Instance.rewards.Add( ApiCommManager.Instance.DataStoreReader.StoryCrossbackstage.body.story_first_read );

					nextScene();
					break;

				case enStatusCode.AlreadyFlagged:
					errorDialogAlreadyFlagged();
					break;

				default:
					DialogNetworkError.OpenTop( statusCode );
					break;
				}
			});
	}

	private void apiStoryCamp()
	{
		SysRequestStory.Campbackstage(
			AppScene<AppSceneStoryMain>.Instance.storyEpisodeId,
			(statusCode)=>{

				switch(statusCode)
				{
				case enStatusCode.OK: // キャンプバックステージストーリー

					AppScene<AppSceneStoryMain>.Instance.rewards.Add( ApiCommManager.Instance.DataStoreReader.StoryCampbackstage.body.story_first_read );

					nextScene();
					break;

				case enStatusCode.AlreadyFlagged:
					errorDialogAlreadyFlagged();
					break;

				default:
					DialogNetworkError.OpenTop( statusCode );
					break;
				}
			});
	}

	/*** シナリオ終了時のチュートリアル遷移を行うOLD模擬とスカウトの特権 ***/

	private void nextScene()
	{
		KeyValuePair<string, System.Object>[] param;
		// Built once but invoked only for tutorial ids 3, 4, 5, 8, 9 and 10. It sends the current
		// main_tutorial_id plus one, so 4 becomes 5, and its callback ignores every status code.
		Action func = () =>
		{
			// メインチュートリアルIDを更新して保存
			int MainTutorialID = SysUser.Instance.main_tutorial_id + 1;
			SysRequestTutorial.SetMainTutorialID( MainTutorialID,
				(statusCode) =>
				{
					switch(statusCode)
					{
					case enStatusCode.OK:
					default:
						// ステータスコードチェックをしない(ここでエラーとなってもゲーム進行に支障はないため)
						break;
					}
				}
			);
		};

		// チュートリアル状態
		switch (SysUser.Instance.main_tutorial_id)
		{
		// 道化ストーリー→アイドル王国編ストーリー
		// ※名称重複につき、一旦道化の方の名前「tutorial_clown」
		case 2:

			// Id 2 does not advance the tutorial id; it opens the movie screen and passes
			// Story_Main_Top as the screen to show after it.
			param = new[] { new KeyValuePair<string, System.Object>("nextScreen", AppScreen.ScreenType.Story_Main_Top) };
			AppSceneManager.Next( AppScreen.ScreenType.Story_Movie_Top, param );
			break;

		// アイドル王国編ハウス(第一話)、第二話(osaka)
		// アイドル王国(フォレスト)→プリプロ編ストーリー
		case 3: case 4: case 8: case 9:

			// The tutorial request is sent before the screen change, but nothing waits for its
			// callback, so the change goes ahead whatever the result.
			func.Invoke();
			param = new[] {
				new KeyValuePair<string, System.Object>("storyInitial", AppScene<AppSceneStoryMain>.Instance.storyInitial),
				new KeyValuePair<string, System.Object>("storyId", AppScene<AppSceneStoryMain>.Instance.storyId)};
			AppSceneManager.Next( AppScreen.ScreenType.Story_Main_Top, param );
			break;

		// 模擬編
		case 5:

			func.Invoke();
			// トレセン選択画面へ遷移
			AppSceneManager.Next( AppScreen.ScreenType.Scout_Top );
			break;

		// プリプロ編ストーリー→アクティングレッスン
		case 10:

			func.Invoke();
			AppSceneManager.Next( AppScreen.ScreenType.Acting_Main );
			break;

		// Any other tutorial id is routed by priority: a lesson return first, then the staff roll
		// for the last episode, then the next episode through nextStory, and finally the story
		// list.
		default:

			// もしレッスンから来ていたら、もう一度レッスンに行くページ
			if(AppScene<AppSceneStoryMain>.Instance.storyReturn == "lesson")
			{
				param = new[] {
					new KeyValuePair<string, System.Object>("program_id", SysUser.Instance.u_continue.continue_main.program_id.Value),
					new KeyValuePair<string, System.Object>("lesson_id", SysUser.Instance.u_continue.continue_main.lesson_id.Value),
					new KeyValuePair<string, System.Object>("lessonReturnFlag", true)};
				// The program and lesson ids come from the same continue data that apiLessonResume
				// used, and lessonReturnFlag marks the return from the story.
				AppSceneManager.Next( AppScreen.ScreenType.Acting_Lesson_Game, param );
			}
			else if(AppScene<AppSceneStoryMain>.Instance.IsLastEpisode)
			{
				// Requires a master entry for storyId, because section_id is read from obj with no
				// null check.
				Comm.Core.Api.GenericObjects.Master.MStoryAct.MStoryActObject obj = SysMaster.GetStoryActObject(AppScene<AppSceneStoryMain>.Instance.storyId);

				// エンドロールページへ
				param = new[] {
					new KeyValuePair<string, System.Object>("sectionId", obj.section_id),
					new KeyValuePair<string, System.Object>("storyInitial", AppScene<AppSceneStoryMain>.Instance.storyInitial),
					new KeyValuePair<string, System.Object>("storyId", AppScene<AppSceneStoryMain>.Instance.storyId),
					new KeyValuePair<string, System.Object>("itemEventInfo", AppScene<AppSceneStoryMain>.Instance.rewards),
					new KeyValuePair<string, System.Object>("storyEpisodeId", AppScene<AppSceneStoryMain>.Instance.storyEpisodeId)
				};
				AppSceneManager.Next( AppScreen.ScreenType.Story_Staffroll, param );
			}
			else
			{
				// シナリオ例外並び順処理
				bool is_next = nextStory();

				// 例外並び順ストーリーエピソードがない場合
				if(is_next == false)
				{
					// 次画面へ
					next_StorySelect();
					// A true result means nextStory has already started a load or opened a dialog,
					// so only false falls back to the story list.
					return;
				}
			}
			break;
		}
	}
	#endregion

	#region #次の話へ

	/// <summary>
	/// 次の話へ
	/// </summary>
	private bool nextStory()
	{
		// Returns true only after it has started moving on to another episode, either directly or
		// through a confirmation dialog; false tells nextScene to show the story list.
		int act_id = AppScene<AppSceneStoryMain>.Instance.storyId;
		int episode_id = AppScene<AppSceneStoryMain>.Instance.storyEpisodeId;
		int next_act_id = 0;
		int next_episode_id = 0;

		// ストーリータイプ
		bool _is_story = (AppScene<AppSceneStoryMain>.Instance.storyType == BannzaiaAPI.STORIES_TYPE_MAIN);
		bool _is_event = (AppScene<AppSceneStoryMain>.Instance.storyType == BannzaiaAPI.STORIES_TYPE_EVENT);

		// メインストーリーでもイベントストーリーでもない場合は終了
		if((_is_story == false)&&(_is_event == false))
		{
			return false;
		}

		// メインストーリー
		if(_is_story == true)
		{
			next_act_id = act_id;
			// Main story first tries episode+1 in the same act and then episode 1 of act+1. For
			// act 3, episode 7 it checks (3,8) and then (4,1), and it returns false if the user
			// has neither episode record.
			next_episode_id = episode_id + 1;

			// 次の並び順にエピソードがあるか
			Comm.Core.Api.GenericObjects.User.UStoryEpisode.UStoryEpisodeObject obj = SysUser.GetStoryEpisodeObject(next_act_id, next_episode_id);

			// 存在しない場合
			if(obj == null)
			{
				// 次の章にエピソードがあるか
				next_act_id = act_id + 1;
				next_episode_id = 1;

				obj = SysUser.GetStoryEpisodeObject(next_act_id, next_episode_id);

				// 存在しない
				if(obj == null)
				{
					return false;
				}
			}

			// オート中の場合
			if(scenarioPlayer.isAuto == true)
			{
				// スキップでもなく、きちんと最後までオートの時には確認ダイアログを出さない
				next_StoryLoad(next_act_id, next_episode_id);
			}
			else
			{
				// 確認ダイアログ表示
				InNextStory(next_act_id, next_episode_id);
			}

			return true;
		}
		// イベントストーリー
		else if(_is_event == true)
		{
			next_act_id = act_id;
			// Event story only tries the next episode in the same act; there is no fallback to the
			// next act.
			next_episode_id = episode_id + 1;

			// 次の並び順にエピソードがあるか
			Comm.Core.Api.GenericObjects.User.UStoryEventEpisode.UStoryEventEpisodeObject obj = SysUser.GetStoryEventEpisodeObject(next_act_id, next_episode_id);

			// 存在しない場合
			if(obj == null)
			{
				// 次の章、次のエピソードは解放してない
				return false;
			}

			// オート中の場合
			if(scenarioPlayer.isAuto == true)
			{
				// スキップでもなく、きちんと最後までオートの時には確認ダイアログを出さない
				next_StoryLoad(next_act_id, next_episode_id);
			}
			else
			{
				// 確認ダイアログ表示
				InNextStory(next_act_id, next_episode_id);
			}

			return true;
		}

		return false;
	}

	/// <summary>
	/// 次の話へ移動
	/// </summary>
	/// <param name="act_id">Act identifier.</param>
	/// <param name="episode_id">Episode identifier.</param>
	private void InNextStory(int act_id, int episode_id)
	{
		// 表示
		UIDialogSimple dialog = null;
		// The button lambdas capture dialog, which is assigned before In() shows it, so either
		// button can call Out. The first callback (cancel) goes to the story list; the second (OK)
		// loads the next episode.
		dialog = UIDialogManager.CreateSimple_NoYes(
			UIDialog.Icon.Caution,
			SysString.GetStoryMain(FixedStringAppStringStoryMain.ID.Stm_Dialog_Title02),
			SysString.GetStoryMain(FixedStringAppStringStoryMain.ID.Stm_Dialog_Text02),
			(_go_)=>{

				// キャンセル
				dialog.Out((_go2_)=>{
					// The screen changes in Out's completion callback, after the dialog has
					// closed.
					next_StorySelect();
				},null);

			},(_go_)=>{

				// OKボタン
				dialog.Out((_go2_)=>{
					next_StoryLoad(act_id, episode_id);
				},null);

			},App.UI.Front,
			"StoryMain");

		dialog.In();
	}

	/// <summary>
	/// ロード画面へ移動
	/// </summary>
	/// <param name="act_id">Act identifier.</param>
	/// <param name="episode_id">Episode identifier.</param>
	private void next_StoryLoad(int act_id, int episode_id)
	{
		// The next episode receives the current story type, sound flag, program id, initial, the
		// rewards gathered so far and the auto setting, so auto play carries on into it.
		KeyValuePair<string,System.Object>[] param = {
			new KeyValuePair<string, System.Object>("storyType", AppScene<AppSceneStoryMain>.Instance.storyType),
			new KeyValuePair<string, System.Object>("storyId", act_id),
			new KeyValuePair<string, System.Object>("storyEpisodeId", episode_id),
			new KeyValuePair<string, System.Object>("storySoundDL", AppScene<AppSceneStoryMain>.Instance.isStorySoundDL),
			new KeyValuePair<string, System.Object>("storyProgramId", AppScene<AppSceneStoryMain>.Instance.storyProgramId),
			new KeyValuePair<string, System.Object>("storyInitial", AppScene<AppSceneStoryMain>.Instance.storyInitial),
			new KeyValuePair<string, System.Object>("itemEventInfo", AppScene<AppSceneStoryMain>.Instance.rewards),
			new KeyValuePair<string, System.Object>("isAuto", scenarioPlayer.isAuto)
		};

		AppSceneManager.Next( AppScreen.ScreenType.Story_Game_Load, param );
	}

	/// <summary>
	/// ストーリー一覧へ移動
	/// </summary>
	private void next_StorySelect()
	{
		// The same parameters as next_StoryLoad, except that these are the current story and
		// episode ids and there is no isAuto; they go to Story_Main_Top.
		KeyValuePair<string,System.Object>[] param = {
			new KeyValuePair<string, System.Object>("storyType", AppScene<AppSceneStoryMain>.Instance.storyType),
			new KeyValuePair<string, System.Object>("storyId", AppScene<AppSceneStoryMain>.Instance.storyId),
			new KeyValuePair<string, System.Object>("storyEpisodeId", AppScene<AppSceneStoryMain>.Instance.storyEpisodeId),
			new KeyValuePair<string, System.Object>("storySoundDL", AppScene<AppSceneStoryMain>.Instance.isStorySoundDL),
			new KeyValuePair<string, System.Object>("storyProgramId", AppScene<AppSceneStoryMain>.Instance.storyProgramId),
			new KeyValuePair<string, System.Object>("storyInitial", AppScene<AppSceneStoryMain>.Instance.storyInitial),
			new KeyValuePair<string, System.Object>("itemEventInfo", AppScene<AppSceneStoryMain>.Instance.rewards)
		};

		AppSceneManager.Next( AppScreen.ScreenType.Story_Main_Top, param );
	}

	#endregion

	#region #自分が使う読み込み

	/// <summary>
	/// キャラクター読み込み
	/// </summary>
	public StoryChrMain GetCharactor(string name)
	{
		return story3DMain.GetCharactor(name);
	}

	/// <summary>
	/// 背景取得
	/// </summary>
	/// <param name="name">Name.</param>
	public StoryBgMain GetBgMain(string name)
	{
		// These four getters share GetGameObject and differ only in which story3DMain list they
		// search.
		return GetGameObject<StoryBgMain>(this.story3DMain.storyBgMainList, name);
	}

	/// <summary>
	/// 小物取得
	/// </summary>
	/// <param name="name">Name.</param>
	public StoryObjMain GetObjMain(string name)
	{
		return GetGameObject<StoryObjMain>(this.story3DMain.storyObjMainList, name);
	}

	/// <summary>
	/// イラスト取得
	/// </summary>
	/// <param name="name">Name.</param>
	public StoryIllustMain GetIllustMain(string name)
	{
		return GetGameObject<StoryIllustMain>(this.story3DMain.storyIllustMainList, name);
	}

	/// <summary>
	/// エフェクト取得
	/// </summary>
	/// <param name="name">Name.</param>
	public StoryEffectMain GetEffectMain(string name)
	{
		return GetGameObject<StoryEffectMain>(this.story3DMain.storyEffectMainList, name);
	}

	/// <summary>
	/// GameObjectの検索
	/// </summary>
	private T GetGameObject<T>(List<T> list_, string name_) where T : UnityEngine.Component
	{
		// Linear search by GameObject name that returns the first match. It returns null when
		// nothing matches or the list is empty, and a null list throws at Count.
		T param = null;

		int max = list_.Count;
		for(int i = 0; i < max; i++)
		{
			if(list_[i].gameObject.name == name_)
			{
				param = list_[i];
				break;
			}
		}

		return param;
	}

	/// <summary>
	/// GameObject削除
	/// </summary>
	public void DestroyGameObject(GameObject obj_)
	{
		// Unity's Destroy is deferred until after the current frame's update, while
		// DestroyImmediate below removes the object at once.
		GameObject.Destroy(obj_);
		obj_ = null;
	}

	/// <summary>
	/// GameObject削除(即時削除)
	/// </summary>
	public void DestroyImmediateGameObject(GameObject obj_)
	{
		GameObject.DestroyImmediate(obj_);
		obj_ = null;
	}
	#endregion

	#region #使ってない
	/// <summary>
	/// テクスチャ情報を取得
	/// </summary>
	/// <param name="path_">Path.</param>
	public Texture GetTexture(string path_)
	{
		// Loaded from the same "StoryMain" resource group as the prefabs in Init.
		Texture texture = AppResourceManager.Load<Texture>(path_, "StoryMain");
		return texture;
	}

	/// <summary>
	/// プレハブから複製する 使ってない
	/// </summary>
	public GameObject GetPrefab(string path_)
	{
		// .prefab を保障しておく
		if(path_.Contains(".prefab") == false)
		{
			// The extension is appended only when ".prefab" appears nowhere in the path, so
			// "Prefab/a" becomes "Prefab/a.prefab".
			path_ += ".prefab";
		}

		// Returns a new instance, not the loaded asset itself.
		GameObject temp = GameObject.Instantiate(AppResourceManager.Load<GameObject>(path_, "StoryMain")) as GameObject;

		return temp;
	}
	#endregion

	#region #その他処理
	UIDialogSimple m_appErrorDialog;

	/// <summary>
	/// APIエラー[既に別のトランザクションでログアウトされています]
	/// </summary>
	private void errorDialogAlreadyFlagged()
	{
		// After this error dialog closes, nextScene still runs, so the player moves on, but no
		// first-read reward is added for this story.
		m_appErrorDialog = UIDialogManager.CreateError(
			PrideRia.FixedStringManager.Instance.GetString(
				FixedStringAppCategory.ID.D_Error,
				(int)(FixedStringAppString.ID.E_AlreadyFlagged)
			),
			()=>{
				nextScene();
			},App.UI.Fore,
			"StoryMain");

		m_appErrorDialog.In();
	}
	#endregion
}
