/*
 * Runs the app's screen changes as a per-frame state machine driven by m_proc, which Update steps
 * every frame. Start attaches the service components and begins loading the static string
 * categories. loadStaticString then polls until they are loaded, builds the persistent assets and
 * opens DownloadShort_Top. Next, Jump and Back all go through nextScene, which fills the shared
 * m_nextScene slot, picks a fade and hands control to changeProc. changeProc waits for downloads,
 * fades and error dialogs, then swaps the next scene into m_currentScene; initProc and
 * updateStartProc then run its Init sequence and start it. JumpTop either redirects a running
 * transition through the m_isJumpTop flag or restarts the top screen.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using PrideRia;

/// <summary>
/// アプリシーンマネージャー
/// </summary>
public class AppSceneManager : MonoSingleton<AppSceneManager>
{
	/// <summary>
	/// Holds one scene slot: the host GameObject, the scene component on it, and the screen it was
	/// built for. Two instances are reused for the manager's lifetime: nextScene fills m_nextScene,
	/// and changeProc moves its contents into m_currentScene.
	/// </summary>
	private class SceneData
	{
		public GameObject			gameObject;
		public IAppScene			scene;
		public AppScreen.ScreenType	screen;
	}
	private SceneData			m_currentScene = new SceneData();			// シーンデータ.

	/// <summary>
	/// While m_nextScene.scene is non-null a transition is in progress, and nextScene refuses new
	/// requests.
	/// </summary>
	private SceneData			m_nextScene = new SceneData();			// シーンデータ.

	/// <summary>
	/// Decided per transition in nextScene and read by initProc to choose between fading out and
	/// starting the scene at once.
	/// </summary>
	private	bool				m_isFade = false;						// フェードをおこなうか.

	/// <summary>
	/// Update calls this every frame; each phase assigns its Func or FuncUpdate to hand over to the
	/// next phase, and sets Func to null to end the chain.
	/// </summary>
	private	Procedure			m_proc = new Procedure();						// プロシージャー.

	/// <summary>
	/// Set when JumpTop arrives while a phase is running. changeProc then skips the download wait
	/// and, after the swap, calls JumpTop again instead of initialising the scene.
	/// </summary>
	private bool				m_isJumpTop = false;					// 演出無しでTOPへ.
	/// <summary>
	/// Set by every jumpTop call and consumed in changeProc, which runs onJumpTop once and clears
	/// it.
	/// </summary>
	private bool				m_releaseStatic = false;				// TOP解除フラグ.

	/// <summary>
	/// Shared by the phases: first the next scene's DownloadResource sequence, then the current
	/// scene's Init sequence, each advanced one MoveNext per frame.
	/// </summary>
	private IEnumerator			m_enumerator = null;					// [シーンビューワー用].

	/// <summary>
	/// Recent screen history, which nextScene caps at 7 entries.
	/// </summary>
	private List<AppScreen.ScreenType>	m_screenList = new List<AppScreen.ScreenType>();

	/// <summary>
	/// 現在のシーンを取得
	/// </summary>
	public static AppScreen.ScreenType CurrentScreen
	{
		get
		{
			// Falls back to Free when no manager instance exists yet.
			if ((MonoSingleton<AppSceneManager>.Instance != null) && (MonoSingleton<AppSceneManager>.Instance.m_currentScene != null))
			{
				return MonoSingleton<AppSceneManager>.Instance.m_currentScene.screen;
			}
			return AppScreen.ScreenType.Free;
		}
	}

	/// <summary>
	/// 現在表示しているGameObjectを取得
	/// </summary>
	public static GameObject CurrentGameObject
	{
		get
		{
			if ((MonoSingleton<AppSceneManager>.Instance != null) && (MonoSingleton<AppSceneManager>.Instance.m_currentScene != null))
			{
				return MonoSingleton<AppSceneManager>.Instance.m_currentScene.gameObject;
			}
			return null;
		}
	}

	/// <summary>
	/// 次のシーンを取得
	/// </summary>
	public static AppScreen.ScreenType NextScreen
	{
		get
		{
			if ((MonoSingleton<AppSceneManager>.Instance != null) && (MonoSingleton<AppSceneManager>.Instance.m_nextScene != null))
			{
				return MonoSingleton<AppSceneManager>.Instance.m_nextScene.screen;
			}
			return AppScreen.ScreenType.Free;
		}
	}

	public static AppSceneType.SceneType MovieScene
	{
		get
		{
			// Returns the scene that downloads the movie first whenever the movie file is not yet
			// downloaded.
			if (AppResourceManager.IsDownloaded(AppSceneMovie.MoviePath) == false)
			{
				return AppSceneType.SceneType.DownloadMovie;
			}
			return AppSceneType.SceneType.Movie;
		}
	}

	/// <summary>
	/// 遷移シーン履歴を取得
	/// </summary>
	public static List<AppScreen.ScreenType> ScreenList
	{
		get
		{
			if ((MonoSingleton<AppSceneManager>.Instance != null) && (MonoSingleton<AppSceneManager>.Instance.m_screenList != null))
			{
				// Returns the live list rather than a copy, so a caller that edits it changes the
				// manager's history.
				return MonoSingleton<AppSceneManager>.Instance.m_screenList;
			}
			return null;
		}
	}

	/// <summary>
	/// 初期化前.
	/// </summary>
	protected override void onAwake()
	{
	}


	/// <summary>
	/// 開始.
	/// </summary>
	private void Start()
	{
		// AppUserコンポーネント生成.
		gameObject.AddComponent<AppUser>();

		// CardBloomManagerコンポーネント生成.
		gameObject.AddComponent<CardBloomManager>();

		// InAppPurchaseManagerコンポーネント生成.
		gameObject.AddComponent<InAppPurchaseManager>();

		// UTNotificationsManagerコンポーネント生成.
		gameObject.AddComponent<UTNotificationsManager>();

		// FoxManagerコンポーネント生成.
		gameObject.AddComponent<FoxManager>();

		// GrowthPushManagerコンポーネント生成.
		gameObject.AddComponent<GrowthPushManager>();

		// LobiManagerコンポーネント生成.
		gameObject.AddComponent<LobiManager>();

		// AppsFlyerManagerコンポーネント生成.
		gameObject.AddComponent<AppsFlyerManager>();

		// AppScreenColliderコンポーネント生成.
		gameObject.AddComponent<AppScreenCollider>();

		// AppUIColliderコンポーネント生成.
		gameObject.AddComponent<AppUICollider>();

		// AppParticleTapManagerコンポーネント生成.
		gameObject.AddComponent<AppParticleTapManager>();

		// AppParticleDragManagerコンポーネント生成.
		gameObject.AddComponent<AppParticleDragManager>();

		// AppConnectingコンポーネント生成.
		gameObject.AddComponent<AppConnecting>();

		// AppLoadingコンポーネント生成.
		gameObject.AddComponent<AppLoading>();

		// AppDownloadProgressコンポーネント生成.
		gameObject.AddComponent<AppDownloadProgress>();

		// DialogNetworkErrorコンポーネント生成.
		gameObject.AddComponent<DialogNetworkError>();

		// DialogResourceErrorコンポーネント生成.
		gameObject.AddComponent<DialogResourceError>(); 

		// Only starts the loads; loadStaticString polls for completion each frame through m_proc.
		CreateStaticString();

		m_proc.FuncUpdate	= loadStaticString;
	}

	/// <summary>
	/// 定数文字列の読込を確認
	/// </summary>
	public void loadStaticString()
	{
		// Acts as an if: it returns on every frame until every static string category is loaded.
		while (!IsStaticString)
		{
			return;
		}
		m_proc.Func			= null;

		// 仮のResources.loadUI 用インスタンスを消す
		GameObject obj				= MonoSingleton<AppUIManager>.Instance.Freemium;
		// Detaches Freemium from AppUIManager before destroying the object, so the manager keeps
		// no reference to it.
		MonoSingleton<AppUIManager>.Instance.Freemium	= null;
		GameObject.Destroy(obj);
		obj = null;


		// アセット生成.
		createStaticAsset();
		// Runs after the strings are ready and before ScreenStart, so these assets already exist
		// when the first transition begins.
		CreateSingletonAsset();

		// アセットローカルデータ読込.
		AppResourceManager.Setup();

		ScreenStart();
	}

	/// <summary>
	/// 定数文字列の読込開始
	/// </summary>
	public static void CreateStaticString()
	{
		// Issues one async load per category from SysString.GetStaticCategory; IsStaticString
		// later checks the same list.
		List<FixedStringAppCategory.ID>	list	= SysString.GetStaticCategory();
		int length	= list.Count;
		var fsm		= FixedStringManager.Instance;
		for (int i = 0; i < length; i++)
		{
			fsm.LoadCategoryAsync(list[i]);
		}
	}

	/// <summary>
	/// 定数文字列の読込を確認
	/// </summary>
	public static bool IsStaticString
	{
		// True only when every listed category reports loaded; an empty list counts as loaded.
		get {

			List<FixedStringAppCategory.ID>	list	= SysString.GetStaticCategory();
			int length	= list.Count;
			var fsm		= FixedStringManager.Instance;
			for (int i = 0; i < length; i++)
			{
				if (!fsm.IsLoaded(list[i]))
				{
					return false;
				}
			}
			return true;
		}
	}

	/// <summary>
	/// 永続的に使用するアセット生成.
	/// </summary>
	private void createStaticAsset()
	{
		// These assets are tagged TagStatic, and releaseScene releases only TagDynamic, so scene
		// changes here leave them in place.
		AppUIManager.CreateInstance("Prefab/UI/Dialog/Fade", App.UI.System, "TagStatic");
		MonoSingleton<AppScreenCollider>.Instance.Create("TagStatic");
		MonoSingleton<AppUICollider>.Instance.Create("TagStatic");
	}

	/// <summary>
	/// 永続的に使用するアセット生成.
	/// </summary>
	public void CreateSingletonAsset()
	{
		// Created under TagSingleton; DeleteSingletonAsset deletes the same seven.
		MonoSingleton<AppParticleTapManager>.Instance.Create("TagSingleton");
		MonoSingleton<AppParticleDragManager>.Instance.Create("TagSingleton");
		MonoSingleton<AppConnecting>.Instance.Create("TagSingleton");
		MonoSingleton<AppLoading>.Instance.Create("TagSingleton");
		MonoSingleton<AppDownloadProgress>.Instance.Create("TagSingleton");
		MonoSingleton<DialogNetworkError>.Instance.Create("TagSingleton");
		MonoSingleton<DialogResourceError>.Instance.Create("TagSingleton");
	}

	/// <summary>
	/// 永続的に使用するアセット削除
	/// </summary>
	public void DeleteSingletonAsset()
	{
		MonoSingleton<AppParticleTapManager>.Instance.Delete();
		MonoSingleton<AppParticleDragManager>.Instance.Delete();
		MonoSingleton<AppConnecting>.Instance.Delete();
		MonoSingleton<AppLoading>.Instance.Delete();
		MonoSingleton<AppDownloadProgress>.Instance.Delete();
		MonoSingleton<DialogNetworkError>.Instance.Delete();
		MonoSingleton<DialogResourceError>.Instance.Delete();
	}

	/// <summary>
	/// 更新.
	/// </summary>
	private void Update()
	{
		m_proc.Update();
	}

	/// <summary>
	/// スクリーン開始.
	/// </summary>
	public void ScreenStart()
	{
		// The first screen after startup, and also the target that jumpTop falls back to.
		Next(AppScreen.ScreenType.DownloadShort_Top);
	}

	/// <summary>
	/// 次の指定シーンへ.
	/// </summary>
	public static void Next(AppScreen.ScreenType screen, params KeyValuePair<string, object>[] args)
	{
		// dic stays null when no pairs are passed. A repeated key makes Dictionary.Add throw.
		Dictionary<string, object>	dic	= null;
		if (args != null && args.Length > 0)
		{
			dic	= new Dictionary<string, object>();
			var length = args.Length;
			for (int i = 0; i < length; i++)
			{	var pair = args[i];
				dic.Add(pair.Key, pair.Value);
			}
		}
		MonoSingleton<AppSceneManager>.Instance.next (screen, dic);
	}

	public static void Next(AppScreen.ScreenType screen)
	{
		MonoSingleton<AppSceneManager>.Instance.next (screen, null);
	}

	/// <summary>
	/// 次の指定シーンへ.
	/// </summary>
	private void next(AppScreen.ScreenType screen, Dictionary<string, object> args)
	{
		// Asset マネージャーのUI表示無の処理を中断さｔせる
		if (AppResourceManager.AssetManager != null)
		{
			// Cancels asset work that shows no UI before a new transition starts.
			AppResourceManager.AssetManager.AbortNoUIAll();
		}
		nextScene(screen, (data) => 
		{
			// The new scene receives the screen and the arguments before its DownloadResource
			// sequence is created.
			data.scene.FromNext(screen, args);
		});
	}

	/// <summary>
	/// Jumps the specified screen.
	/// </summary>
	public static void Jump(ulong screenId)
	{
		// Converts the id through AppScreen.GetScreen, then takes the normal jump path.
		Jump(AppScreen.GetScreen(screenId));
	}

	public static void Jump(AppScreen.ScreenType screen)
	{
		MonoSingleton<AppSceneManager>.Instance.jump(screen);
	}
	/// <summary>
	/// 指定されたシーンにジャンプ.
	/// </summary>
	private void jump(AppScreen.ScreenType screen)
	{
		nextScene(screen, (data) =>
		{
			// Same flow as next, but it goes through FromJump with no arguments and does not abort
			// background asset work.
			data.scene.FromJump(screen);
		});
	}

	/// <summary>
	/// TOPにジャンプ.
	/// (処理が詰まるので別 Procedure でTopへ.)
	/// </summary>
	public static void JumpTop()
	{
		MonoSingleton<AppSceneManager>.Instance.jumpTop();
	}
	private void jumpTop()
	{
		m_isJumpTop			= false;

		// Load画面の表示フラグを解除
		AppLoading.Clear();

		// Marks that the persistent menus and dialogs must be unloaded at the next scene swap.
		m_releaseStatic		= true;

		// When a phase is running, this drops its pending enumerator and flags the abort.
		// changeProc finishes the swap and then calls JumpTop again once the manager is idle.
		if (m_proc.Func != null)
		{
			// 強制終了する.
			m_enumerator	= null;
			m_isJumpTop		= true;
			return;
		}

		// 落ちているシーンから起動のTOPへ行く場合はTOP画面を落とさない
		if (m_currentScene.screen == AppScreen.ScreenType.DownloadShort_Top
			&& m_currentScene.scene !=null && m_nextScene.scene == null)
		{
			// Asset マネージャーのUI表示有の処理を中断させる
			if (AppResourceManager.AssetManager != null)
			{
				// Already on the top screen with nothing pending: aborts asset work and lets the
				// top scene restart itself instead of being rebuilt.
				AppResourceManager.AssetManager.AbortAll();
			}

			AppSceneDownloadShortTop.JumpTop();
			return;
		}

		//　落ちているシーンから起動のタイトルへ行く場合は落とす
		m_isJumpTop		= false;
		// Otherwise the current scene's resources are unloaded and a normal transition to the top
		// screen begins.
		m_currentScene.scene.UnloadResource();

		Next(AppScreen.ScreenType.DownloadShort_Top);
	}
	/// <summary>
	/// 元のシーンへ戻る.
	/// </summary>
	public static void Back(AppScreen.ScreenType screen, int enumId)
	{
		MonoSingleton<AppSceneManager>.Instance.back(screen, enumId);
	}
	private void back(AppScreen.ScreenType screen, int enumId)
	{
		nextScene(screen, (data) =>
		{
			data.scene.FromBack(enumId);
		});
	}

	/// <summary>
	/// 次のシーンへ.
	/// </summary>
	private void nextScene(AppScreen.ScreenType screen, System.Action<SceneData> fromDel)
	{
		AppUICollider.On();

		// Keeps the history at 7 screens at most; adding an eighth drops the oldest.
		if (m_screenList.Count == 7)
		{
			m_screenList.RemoveAt(0);
		}

		m_screenList.Add(screen);

		// Only one transition runs at a time, so a request that arrives while a next scene exists
		// is logged and dropped.
		if (m_nextScene.scene != null)
		{
			App.LogError("SceneNext error: request:" + screen + " now:" + m_nextScene.screen);
			return;
		}

		// ゲームオブジェクトを生成.
		GameObject obj			= new GameObject();
		// The scene object is parented under the manager, so it shares the manager's lifetime.
		obj.transform.parent	= transform;

		// ネクストシーンデータ.
		SceneData nextData		= m_nextScene;
		nextData.screen			= screen;
		nextData.gameObject		= obj;
		nextData.scene			= AppSceneType.AddCompomentScene(obj, AppScreen.GetScene(screen));

		// 指定メンバーをセット.
		fromDel(nextData);

		// [シーンビューワー用].
		m_enumerator = nextData.scene.DownloadResource();

		// ヘッダーが存在するシーンへ移行 or 移行前は何も無し はフェード有.
		m_isFade = (AppScreen.GetHeader(screen) == 0) ||
			((m_currentScene != null) && (AppScreen.GetHeader(m_currentScene.screen) == AppScreen.HeaderType.None));
		// 移行先がDL待機ならフェードしない
		if (screen == AppScreen.ScreenType.DownloadShort_Wait || (m_currentScene != null && m_currentScene.screen == AppScreen.ScreenType.DownloadShort_Wait))
		{
			// A transition into or out of DownloadShort_Wait never fades, even when the header
			// rule above chose a fade.
			m_isFade = false;
		}
		// フェードイン開始.
		if (m_isFade)
		{
			AppFade.FadeIn();
		}
		else
		{
			AppFade.FadeOff();
		}

		// Hands control to changeProc, which runs from the next m_proc update.
		m_proc.Func	= changeProc;
	}

	/// <summary>
	/// シーンアンロード.
	/// </summary>
	private void releaseScene()
	{
		// Asset マネージャーのUI表示有の処理を中断させる
		if (AppResourceManager.AssetManager != null)
		{
			AppResourceManager.AssetManager.AbortAll();
		}

		// Releases dynamic-tagged assets and the scene's own resources before
		// Resources.UnloadUnusedAssets, so those assets can be freed in the same pass.
		AppTagManager.ReleaseTags("TagDynamic");

		SceneData data	= m_currentScene;
		if (data.scene != null)
		{
			data.scene.UnloadResource();
		}

		Resources.UnloadUnusedAssets();

		if (data.gameObject != null)
		{
			GameObject go	= data.gameObject;
			// Clears the slot before Destroy so the current scene data never points at a destroyed
			// object.
			data.gameObject	= null;
			data.scene		= null;
			GameObject.Destroy(go);
		}
	}

	/// <summary>
	/// シーン切り替え前に呼び出すAPI
	/// </summary>
	private void onChangeScene()
	{
		// Lets the static menus, dialogs and back-button handling react before the new scene
		// becomes current.
		if (StaticMenu.Instance != null)
		{
			StaticMenu.Instance.ChangeScene();
		}
		if (EventStaticMenu.Instance != null)
		{
			EventStaticMenu.Instance.ChangeScene();
		}
		if (StaticDialog.Instance != null)
		{
			StaticDialog.UnloadDelegate();
		}
		AppAndroidBackManager.OnChangeScene();
	}

	/// <summary>
	/// シーンジャンプの際のチェック
	/// </summary>
	private void onJumpTop()
	{
		// TOPへ
		if (StaticMenu.Instance != null)
		{
			// Runs only after a top jump: unloads the persistent menus, dialog and tutorial, then
			// deletes the global acting data.
			StaticMenu.UnloadResource();
		}
		if (StaticDialog.Instance != null)
		{
			StaticDialog.UnloadResource();
		}
		if (TutorialMainManager.Instance != null)
		{
			TutorialMainManager.UnloadResource();
		}
		if (EventStaticMenu.Instance != null)
		{
			EventStaticMenu.UnloadResource();
		}
		AppAndroidBackManager.OnJumpTop();
		ActingUtil.DeleteGlobalData();
	}

	/// <summary>
	/// シーン遷移プロシージャー.
	/// </summary>
	private void changeProc()
	{
		if (m_enumerator != null)
		{
			// Returns while the download sequence still has steps, so only one step runs per
			// frame.
			while (m_enumerator.MoveNext())
			{
				return;
			}
			m_enumerator = null;
		}

		// フェードが終わるまで待つ.
		if (AppFade.IsDone == false)
		{
			return;
		}

		// ネットワークのエラーダイアログが開いているときは待つ
		if (DialogNetworkError.IsActive)
		{
			return;
		}

		// リソースのエラーダイアログが開いているときは待つ
		if (DialogResourceError.IsActive)
		{
			return;
		}

		// 遷移先がDL画面以外の時はダウンロードが終わるまで待つ.
		if ((m_nextScene != null && m_nextScene.screen == AppScreen.ScreenType.DownloadShort_Top) == false && m_isJumpTop == false)
		{
			// Unless the target is the top screen or a top jump is pending, the swap waits until
			// running downloads finish.
			if (AppResourceManager.IsDownload == true)
			{
				return;
			}
		}

		// 現在シーンアンロード.
		releaseScene();

		// シーン切り替え前に呼び出すAPI
		onChangeScene();

		// TOP解除
		if (m_releaseStatic == true)
		{
			onJumpTop();
			m_releaseStatic = false;
		}

		// GC.
		System.GC.Collect();

		// カレントシーンを更新.
		m_currentScene.gameObject	= m_nextScene.gameObject;
		// Moves the new scene into the current slot. m_nextScene.screen is not cleared, so the
		// registration below sends the new current screen.
		m_currentScene.scene		= m_nextScene.scene;
		m_currentScene.screen		= m_nextScene.screen;
		// Clearing m_nextScene.scene reopens nextScene to new requests.
		m_nextScene.gameObject		= null;
		m_nextScene.scene			= null;

		// スマートビートにシーン名を登録
		if (SmartBeatManager.Instance != null)
		{
			SmartBeatManager.Instance.SceneNameRegister(m_nextScene.screen);
		}

		// 当り判定を強制オフ.
		AppUICollider.ForceOff();

		// リソースをダウンロード
		if (m_isJumpTop == true)
		{
			// For an aborted transition the chain ends here, and JumpTop runs again with the
			// manager idle.
			m_proc.Func = null;
			JumpTop();
		}
		else
		{
			// ロードビューを表示.
			AppLoading.On();

			// 初期化.
			m_enumerator	= m_currentScene.scene.Init();
			// From the next frame, initProc steps the new scene's Init sequence.
			m_proc.FuncUpdate	= initProc;
		}
	}

	/// <summary>
	/// シーン初期化プロシージャー.
	/// </summary>
	private void initProc()
	{
		if (m_enumerator != null)
		{
			while (m_enumerator.MoveNext())
			{
				return;
			}
			m_enumerator	= null;
		}

		// ロードビューを非表示.
		AppLoading.Off();

		// ダウンロード中シーンはフェード.
		if (m_currentScene.screen == AppScreen.ScreenType.DownloadShort_Top || m_currentScene.screen == AppScreen.ScreenType.DownloadShort_Wait)
		{
			// The top and wait download screens skip the fade-out and start immediately.
			AppFade.FadeOff();

			// アップデート開始.
			m_currentScene.scene.UpdateStart();

			m_proc.Func = null;
		}
		// フェードする.
		else if (m_isFade == true)
		{
			AppFade.FadeOut();

			// For a fading transition, updateStartProc waits for the fade-out to finish before
			// calling UpdateStart.
			m_proc.FuncUpdate	= updateStartProc;
		}
		// フェードしない.
		else
		{
			// アップデート開始.
			m_currentScene.scene.UpdateStart();

			m_proc.Func = null;
		}
	}

	/// <summary>
	/// アップデートが開始される前のプロシージャー.
	/// </summary>
	private void updateStartProc()
	{
		// フェードが終わるまで待つ.
		if (AppFade.IsDone == false)
		{
			return;
		}

		// アップデート開始.
		m_currentScene.scene.UpdateStart();

		// Ends the phase chain, so m_proc runs nothing until the next transition.
		m_proc.Func	= null;
	}
}
