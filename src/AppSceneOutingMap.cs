/*
 * Runs the outing map scene. FromNext or FromBack records the event and optional spot, reads the
 * previous scene and decides tutorial mode; DownloadResource, Init and UpdateStart then bring up
 * the map, and UnloadResource releases it. setInitData must run before DownloadResource and Init,
 * because both read IsTutorial and Init's menu setup reads EventId and the previous scene. The
 * TOP, back, digest and fresh-lesson transitions pass their follow-up action to onEndScreen, which
 * hands it to the OutingMapMain built in Init. A resumed lesson instead moves on directly once the
 * resume request succeeds. Spot panels reach this scene through the AppScene singleton instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Comm.Core.Api.GenericObjects.Master.MEvent;
using Comm.Core.Api.GenericObjects.User.UContinue;
using Comm.Core.Api.GenericObjects.User.UEvent;
using Comm.Api;
using UnityEngine;

/// <summary>
/// おでかけ先選択画面のアプリシーン
/// </summary>
class AppSceneOutingMap : AppScene<AppSceneOutingMap>, IAppScene
{
	/// <summary>
	/// Every UI instance, resource and tag the scene creates is registered under this tag, so
	/// UnloadResource can release them together with ReleaseTags(TagName).
	/// </summary>
	public const string TagName = "OutingMap";
	/// <summary>
	/// The static Next builds its arguments with these keys and FromNext reads them back, so both
	/// sides must use the same strings.
	/// </summary>
	private const string EventIdKey = "event_id";
	private const string SpotIdKey = "spot_id";

	private OutingMapMain m_outingMapMain = null;
	/// <summary>
	/// Holds the scene that was current when setInitData ran; setStaticMenu compares it with Acting
	/// to decide whether to rebuild the back stack.
	/// </summary>
	private AppSceneType.SceneType m_previousScene;

	#region プロパティ

	/// <summary>
	/// 指定要素スポットのID
	/// </summary>
	public int? SpecifiedSpotId { get; private set; }

	/// <summary>
	/// イベントデータ
	/// </summary>
	public OutingMapEventData OutingMapEventData { get; private set; }

	/// <summary>
	/// おでかけ先マップID
	/// </summary>
	public int EventId { get { return this.OutingMapEventData.EventId; } }

	/// <summary>
	/// イベント終了判定
	/// </summary>
	public bool IsEventEnd { get { return this.OutingMapEventData.IsEventEnd; } }

	/// <summary>
	/// チュートリアル判定
	/// </summary>
	public bool IsTutorial { get; private set; }
	#endregion

	#region シーン遷移

	/// <summary>
	/// 戻りからのイベント開始時処理
	/// </summary>
	/// <param name="eventSpotId"></param>
	public void FromBack(int eventSpotId)
	{
		// eventSpotId is the single value packed by AddBackWithSpot; splitting it back into event
		// and spot IDs reopens the map on that spot after a back transition.
		this.setInitData(OutingMapUtil.GetEventIdFrom(eventSpotId), OutingMapUtil.GetSpotIdFrom(eventSpotId));
	}

	/// <summary>
	/// 外部遷移後のイベント開始時処理
	/// </summary>
	/// <param name="screen"></param>
	public void FromJump(AppScreen.ScreenType screen)
	{
	}

	/// <summary>
	/// 遷移時のイベント開始時処理
	/// </summary>
	/// <param name="screen"></param>
	/// <param name="args"></param>
	public void FromNext(AppScreen.ScreenType screen, Dictionary<string, object> args)
	{
		// Next stores the spot as a boxed int?, so a null spot unboxes to a null int? here; the
		// event value must be a boxed int or the cast throws.
		this.setInitData((int)args[EventIdKey], (int?)args[SpotIdKey]);
	}
	#endregion

	#region リソース管理
	public IEnumerator DownloadResource()
	{
		OutingMapResourceManager.Instance.Init();
		// Init later reads PrefabPathData from this manager, so the manager has to be initialized
		// here first.
		OutingMapResourceManager.Instance.DownloadResource(TagName);

		// おでかけチュートリアル用にチュートリアルリソース管理クラスにも読み込みを依頼
		if (this.IsTutorial)
		{
			TutorialMainManager.DownloadResource();
		}

		// The downloads are only requested here; the coroutine yields a single frame and does not
		// wait for them to finish.
		yield return null;
	}
	public void UnloadResource()
	{
		OutingMapResourceManager.deleteInstance();
		OutingMapDialogManager.deleteInstance();

		// CueSheet解放
		AppCueSheetManager.Instance.removeCueSheet(SysSound.GetOutingSe().cueSheetName);

		// タグ解放
		AppTagManager.ReleaseTags(TagName);

		// This is the same category list that Init loads, so every category loaded for the scene
		// is also unloaded.
		SysString.UnloadCategory(stringIdList);

		// おでかけチュートリアル用にチュートリアルリソース管理クラスにも解放を依頼
		if (this.IsTutorial)
		{
			TutorialMainManager.UnloadResource();
		}
	}
	#endregion
	#region Id11
	/// <summary>
	/// 初期化処理
	/// </summary>
	public IEnumerator Init()
	{
		AppUICollider.On();
		AppBgmManager.Instance.PlayStart(AppBgmManager.BgmType.Cue11, false);

		// The path data comes from the manager initialized in DownloadResource, so
		// DownloadResource must run before Init.
		OutingMapResourcePathData.Prefab prefabPathData = OutingMapResourceManager.Instance.PrefabPathData;

		// メニューの前景を非表示
		StaticMenu.Instance.BgOff();

		// プレハブ読み込み
		GameObject outingSpotSelMap = AppUIManager.CreateInstance(prefabPathData.Path_OutingSpotSel_Map, App.UI.D3D, TagName);
		// The 3D map prefab is created under the D3D layer. Its OutingMapControl3D is later handed
		// to OutingMapMain together with the main UI's OutingMapControlMain.
		OutingMapControl3D outingMapControl3D = outingSpotSelMap.GetComponent<OutingMapControl3D>();

		// 文字列IDリストのテキストを読み込む
		int stringIdListCount = stringIdList.Length;
		// Categories load one at a time: each async load is polled once per frame until it is done
		// before the next one starts, so Init goes on only after all five are available.
		for (int ii = 0; ii < stringIdListCount; ++ii)
		{
			PrideRia.FixedStringManager.Instance.LoadCategoryAsync(stringIdList[ii]);
			while (!PrideRia.FixedStringManager.Instance.IsLoaded(stringIdList[ii]))
			{
				yield return null;
			}
		}

		// CueSheet登録
		AppCueSheetManager.Instance.addCueSheetList(SysSound.GetOutingSe().cueSheetName, false, SysSound.GetOutingSe().cueSheetPath, null);

		// プレハブ読み込み
		GameObject outingSpotSel = AppUIManager.CreateInstance(prefabPathData.Path_OutingSpotSel, App.UI.Main, TagName);
		OutingMapControlMain outingMapControlMain = outingSpotSel.GetComponent<OutingMapControlMain>();

		// おでかけ先選択画面のメイン処理を生成
		this.m_outingMapMain = new OutingMapMain(outingMapControl3D, outingMapControlMain);

		// メニューの初期化
		this.setStaticMenu();

		// チュートリアル用プレハブ読み込み
		if (this.IsTutorial)
		{
			// An existing tutorial manager is reused, and a new one is created only when none
			// exists; it is initialized in both cases.
			if (TutorialMainManager.Instance == null)
			{
				TutorialMainManager.Create();
			}
			TutorialMainManager.Init();
		}
		yield return null;
	}
	/// <summary>
	/// Update前に呼ばれる更新処理
	/// </summary>
	public void UpdateStart()
	{
		this.m_outingMapMain.UpdateStart();
	}
	#region Init
	/// <summary>
	/// データをセットする
	/// </summary>
	/// <param name="eventId"></param>
	/// <param name="spotId"></param>
	private void setInitData(int eventId, int? spotId)
	{
		// setInitData is called from both FromNext and FromBack; it records the spot, the previous
		// scene, the event data and the tutorial flag in that order.
		this.SpecifiedSpotId = spotId;
		this.m_previousScene = AppScreen.GetScene(AppSceneManager.CurrentScreen);

		// イベントデータ
		MEventObject mEventObject = SysMaster.GetEventObjectPassEventId(eventId);
		this.OutingMapEventData = new OutingMapEventData(mEventObject);

		// チュートリアル判定
		// イベント終了判定、アクセス済みイベント、おでかけイベントポイントの確認
		int eventAccesseedTotalCount = OutingMapUtil.LoadAccessedEvent();
		UEventObject eventUserData = SysUser.GetEventObject(eventId);
		this.IsTutorial = !this.IsEventEnd
						  && eventAccesseedTotalCount < this.EventId
						  && (eventUserData == null || eventUserData.event_point == 0);
	}
	/// <summary>
	/// メニュー表示状態の初期化
	/// </summary>
	private void setStaticMenu()
	{
		// 開始画面からは追加しない
		if (this.m_previousScene != AppSceneType.SceneType.Acting)
		{
			StaticMenu.Instance.ClearBack();

			// 戻りを追加
			StaticMenu.Instance.AddBack(this.EventId, AppScreen.ScreenType.Mypage_EventTop);
		}
		StaticMenu.Instance.AddBack(1, null);

		// TOPボタンを押したとき
		StaticMenu.Instance.SetPageTop(() =>
		{
			// TOP goes through onEndScreen, so the map's end handling runs before the move to
			// Acting_Main.
			this.onEndScreen(() => { AppSceneManager.Next(AppScreen.ScreenType.Acting_Main); });
		});

		// 戻るボタンを押したとき
		StaticMenu.Instance.SetBeginDelegate(() =>
		{
			// Back also runs the map's end handling first and passes the menu's own Finish as the
			// follow-up.
			this.onEndScreen(StaticMenu.Instance.Finish);
		});
	}
	#endregion
	#endregion

	#region 次画面遷移

	/// <summary>
	/// おでかけ先マップの次画面遷移
	/// </summary>
	/// <param name="eventId"></param>
	/// <param name="specifiedSpotId"></param>
	public static void Next(int eventId, int? specifiedSpotId = null)
	{
		// The spot may be null; FromNext reads it back as a null int?.
		KeyValuePair<string, object>[] args = new KeyValuePair<string, object>[]
		{
			new KeyValuePair<string, object>(AppSceneOutingMap.EventIdKey, eventId),
			new KeyValuePair<string, object>(AppSceneOutingMap.SpotIdKey, specifiedSpotId),
		};

		AppSceneManager.Next(AppScreen.ScreenType.Acting_OutingMap, args);
	}

	/// <summary>
	/// おでかけ先マップシーンで戻る時のバック設定の追加
	/// </summary>
	public static void AddBackWithSpot(int eventId, int spotId)
	{
		// AddBack takes a single ID, so the event and spot IDs are packed into one value here;
		// FromBack unpacks it.
		int eventSpotId = OutingMapUtil.GetEventSpotID(eventId, spotId);

		StaticMenu.Instance.AddBack(eventSpotId, AppScreen.ScreenType.Acting_OutingMap);
	}

	/// <summary>
	/// レッスン選択トップへの次画面遷移
	/// </summary>
	/// <param name="program_id"></param>
	/// <param name="lesson_id"></param>
	public void NextLessonTop(int program_id, int lesson_id)
	{
		// A resume is requested only when the continue data holds both a program ID and a lesson
		// ID and both match the request. For example, continue (2,7) with request (2,7) resumes.
		// Request (2,8) opens a dialog whose first callback starts the requested lesson and whose
		// second resumes (2,7). In every other case the lesson top is opened through onEndScreen.
		UContinueObject continueData = SysUser.Instance.u_continue;
		if (continueData != null && continueData.continue_main != null)
		{
			if (continueData.continue_main.program_id.HasValue)
			{
				if (continueData.continue_main.lesson_id.HasValue)
				{
					var continueProgramId = continueData.continue_main.program_id.Value;
					var continueLessonId = continueData.continue_main.lesson_id.Value;

					if (program_id == continueProgramId && lesson_id == continueLessonId)
					{
						this.requestResume(continueProgramId, continueLessonId);
					}
					else
					{
						// 別のつづき中レッスンの存在をお知らせ
						OutingMapDialogManager.Instance.InStopLessonDialog(
							continueProgramId,
							continueLessonId,
							() =>
							{
								this.onEndScreen(()=>
								{
									this.nextLessonTop(program_id, lesson_id);
								});
							},
							() =>
							{
								this.requestResume(continueProgramId, continueLessonId);
							},
							AppSceneOutingMap.TagName
						);
					}
				}
				else
				{
					this.onEndScreen(()=>
					{
						this.nextLessonTop(program_id, lesson_id);
					});
				}
			}
			else
			{
				this.onEndScreen(()=>
				{
					this.nextLessonTop(program_id, lesson_id);
				});
			}
		}
		else
		{
			this.onEndScreen(()=>
			{
				this.nextLessonTop(program_id, lesson_id);
			});
		}
	}

	/// <summary>
	/// ゲームレッスン再開リクエスト
	/// </summary>
	/// <param name="continueProgramId"></param>
	/// <param name="continueLessonId"></param>
	private void requestResume(int continueProgramId, int continueLessonId)
	{
		// On a non-OK status an error dialog opens and the scene stays. On OK, the continued
		// lesson's game opens directly, without calling onEndScreen.
		SysRequestLesson.Resume(
			continueProgramId,
			continueLessonId,
			(enStatusCode statusCode) =>
			{
				// API成功判定
				if (statusCode != enStatusCode.OK)
				{
					DialogNetworkError.OpenTop(statusCode);
					return;
				}

				this.nextLessonGame(continueProgramId, continueLessonId);
			}
		);
	}

	/// <summary>
	/// レッスン選択トップへの次画面遷移
	/// </summary>
	/// <param name="program_id"></param>
	/// <param name="lesson_id"></param>
	private void nextLessonTop(int program_id, int lesson_id)
	{
		this.nextLesson(program_id, lesson_id, false);
	}

	/// <summary>
	/// ゲーム選択への次画面遷移
	/// </summary>
	/// <param name="continueProgramId"></param>
	/// <param name="continueLessonId"></param>
	private void nextLessonGame(int continueProgramId, int continueLessonId)
	{
		this.nextLesson(continueProgramId, continueLessonId, true);
	}

	/// <summary>
	/// レッスンモジュールの次画面遷移
	/// </summary>
	/// <param name="program_id"></param>
	/// <param name="lesson_id"></param>
	/// <param name="isReturn"></param>
	private void nextLesson(int program_id, int lesson_id, bool isReturn)
	{
		// lessonReturnFlag carries isReturn to the next screen: it is true from nextLessonGame and
		// false from nextLessonTop.
		KeyValuePair<string, object>[] args = new KeyValuePair<string, object>[]
		{
			new KeyValuePair<string, object>("program_id", program_id),
			new KeyValuePair<string, object>("lesson_id", lesson_id),
			new KeyValuePair<string, object>("lessonReturnFlag", isReturn)
		};

		// A resumed lesson goes straight to Acting_Lesson_Game; a fresh one goes to Acting_Lesson_Top.
		var screenType = isReturn ? AppScreen.ScreenType.Acting_Lesson_Game : AppScreen.ScreenType.Acting_Lesson_Top;

		AppSceneManager.Next(screenType, args);
	}

	/// <summary>
	/// おでかけ先結果への次画面遷移
	/// </summary>
	/// <param name="program_id"></param>
	/// <param name="outing_id"></param>
	/// <param name="spot_id"></param>
	public void NextDigestTop(int program_id, int outing_id, int spot_id)
	{
		this.onEndScreen(() =>
		{
			AppSceneDigest.Next(program_id, outing_id, spot_id);
		});
	}

	/// <summary>
	/// 画面終了時処理
	/// </summary>
	private void onEndScreen(Action finishDel)
	{
		// Colliders are switched on before OutingMapMain's end handling is given finishDel as its
		// follow-up action.
		AppUICollider.On();

		this.m_outingMapMain.OnEndScreen(finishDel);
	}

	#endregion

	/// <summary>
	/// Init loads these categories one by one and UnloadResource unloads them, so a category added
	/// here is covered by both.
	/// </summary>
	private static FixedStringAppCategory.ID[] stringIdList = new FixedStringAppCategory.ID[]
		{
			FixedStringAppCategory.ID.Event,
			FixedStringAppCategory.ID.Acting,
			FixedStringAppCategory.ID.D_Lesson,
			FixedStringAppCategory.ID.D_Program,
			FixedStringAppCategory.ID.OutingSpotSel,
		};
}
