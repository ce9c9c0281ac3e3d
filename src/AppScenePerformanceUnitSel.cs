/*
 * Drives the performance unit selection scene through its lifecycle. FromNext copies the
 * navigation arguments into SceneData. DownloadResource queues assets and receives the BGM cue
 * sheet name. Init loads strings, then builds the title bar, background, main panel, tutorial and
 * master data in that order, and UnloadResource releases them by tag. SceneData must be set before
 * DownloadResource and Init, because both read its theater and program ids. Main must exist before
 * the back and top buttons are used, because their handlers call Main.UIOut.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using PrideRia;

using Comm.Core.Api;

/// <summary>
/// 公演ユニット選択画面
/// </summary>
public class AppScenePerformanceUnitSel : AppScene< AppScenePerformanceUnitSel >, IAppScene
{
	/// <summary>
	/// Holds the arguments for one visit: programId picks the event strings, background and master
	/// data, and theaterId picks the data manager and master data.
	/// </summary>
	public class PerformanceUnitSelSceneData
	{
		public int programId;
		public int theaterId;
		public Comm.Core.Api.Theater.Start.Response.Main response;
		/// <summary>
		/// Stays 0 when the caller passes no "prev_event_point" argument, since FromNext only
		/// writes it in that case.
		/// </summary>
		public long prevEventPoint;
	}
	public PerformanceUnitSelMain Main { get; private set; }
	public PerformanceUnitSelSceneData SceneData { get; private set; }
	public PerformanceUnitSelTutorialSub TutorialSub { get; private set; }

	/// <summary>
	/// Created in DownloadResource from SceneData.theaterId, so it is null until that coroutine
	/// runs.
	/// </summary>
	public PerformanceDataManager DataManager { get; private set; }

	// タグ
	public const string TagName = "PerformanceUnitSel";
	/// <summary>
	/// Set by the BGM download callback, then read by initBg to start playback and by
	/// UnloadResource to stop it, so both use the same cue sheet.
	/// </summary>
	private string m_cueCheetBgm = null;
	// アセットリンクパス
	public static string[] Paths = new string[]
	{
		PathMain,
		PathCastItem,
		PathSynopsisItem,
		"Prefab/UI/CardIcon/CardIcon.prefab",
	};
	/// <summary>
	/// Paths is built from these constants; because they are const, their values are known at
	/// compile time, so the array holds the real strings even though it is declared above them.
	/// </summary>
	public const string PathMain = "Prefab/UI/ShowUnitSel/ShowUnitSel.prefab";							// メイン
	public const string PathCastItem = "Prefab/UI/ShowUnitSel/DialogContL_Cast_Item.prefab";			// キャスト
	public const string PathSynopsisItem = "Prefab/UI/ShowUnitSel/DialogContL_Synopsis_Item.prefab";    // あらすじ

	/// <summary>
	/// The {0:000} format pads the number to three digits; for example, 5 gives
	/// performance_005.asset.
	/// </summary>
	public readonly string PathAssetPerformance = "ScriptableObject/Performance/Master/performance_{0:000}.asset";

	// 文字列カテゴリ
	private static FixedStringAppCategory.ID[] StringCategory = new FixedStringAppCategory.ID[]
	{
		FixedStringAppCategory.ID.ShowUnitSel,
		FixedStringAppCategory.ID.D_Theater,
		FixedStringAppCategory.ID.D_TheaterTitle,
		FixedStringAppCategory.ID.D_CastTitle,
		FixedStringAppCategory.ID.D_CastText,
		FixedStringAppCategory.ID.Event,
		FixedStringAppCategory.ID.D_Event,
	};

	/// <summary>
	/// Adds the manager component that initCreate later reaches through
	/// MonoSingleton&lt;PerformanceUnitSelManager&gt;.Instance.
	/// </summary>
	protected override void onAwake()
	{
		gameObject.AddComponent< PerformanceUnitSelManager >();
		TutorialSub = new PerformanceUnitSelTutorialSub(TagName);
	}

	/// <summary>
	/// Resets SceneData to program 1, theater 1 and no response, then overwrites only the keys
	/// present in args and ignores any other key. A value boxed as another type makes the cast
	/// throw; for example, a long under "program_id" cannot be unboxed to int.
	/// </summary>
	public void FromNext(AppScreen.ScreenType screen, Dictionary<string, object> args)
	{
		SceneData = new PerformanceUnitSelSceneData();
		SceneData.programId = 1;
		SceneData.theaterId = 1;
		SceneData.response = null;

		if (args != null)
		{
			foreach (var keyValue in args)
			{
				switch (keyValue.Key)
				{
				case "program_id":
					SceneData.programId = (int)keyValue.Value;
					break;
				case "theater_id":
					SceneData.theaterId = (int)keyValue.Value;
					break;
				case "response":
					SceneData.response = (Comm.Core.Api.Theater.Start.Response.Main)keyValue.Value;
					break;
				case "prev_event_point":
					SceneData.prevEventPoint = (long)keyValue.Value;
					break;
				}
			}
		}
	}

	public void FromJump(AppScreen.ScreenType screen)
	{
	}
	// 戻ってきた時に入る前に呼ばれます
	public void FromBack(int enumId)
	{
	}

	/// <summary>
	/// Queues the shared asset list and dialog resources under TagName, then builds the data
	/// manager from SceneData.theaterId. It steps the BGM enumerator by hand so that its yields
	/// pass through this coroutine.
	/// </summary>
	public IEnumerator DownloadResource()
	{
		MonoSingleton<AppBgmManager>.Instance.MusicDownload();
		SysDownload.Download(Paths, TagName);
		SysDownload.CreatePreBg(TagName);
		SysDownload.CreateReward(1, 1, null, TagName);
		SysDownload.DialogMemberChangeAlbum(TagName);

		// データマネージャー作成
		DataManager = new PerformanceDataManager(SceneData.theaterId, null, TagName);

		// BGM
		var download_bgm = DataManager.Download.BGM((string cueSheet_) =>
		{
			m_cueCheetBgm = cueSheet_;
		});
		while (download_bgm.MoveNext()) yield return download_bgm.Current;
		// Waits one more frame after the BGM enumerator ends before the tutorial download starts.
		yield return null;


		//   チュートリアルのダウンロード
		TutorialSub.DownloadResource();
	}

	/// <summary>
	/// Undoes what Init set up: it turns the shared menu background back on, stops the BGM started
	/// in initBg, releases everything loaded under TagName and unloads the string categories that
	/// Init loaded.
	/// </summary>
	public void UnloadResource()
	{
		// 背景を消す
		if (MonoSingleton<StaticMenu>.Instance != null)
		{
			MonoSingleton<StaticMenu>.Instance.BgOn();
		}

		// BGM
		MonoSingleton<AppBgmManager>.Instance.PlayStop(m_cueCheetBgm);

		AppTagManager.ReleaseTags(TagName);
		SysString.UnloadCategory(StringCategory);
	}

	/// <summary>
	/// The order matters: strings load first because initMenu reads fixed strings, and initMain
	/// runs before initCreate because initCreate calls Main.Create. Each nested enumerator is
	/// pumped with MoveNext so its yields surface here.
	/// </summary>
	public IEnumerator Init()
	{
		MonoSingleton<StaticMenu>.Instance.AddBack(StaticMenu.BackButtonKind.Back);
		AppUICollider.On();

		var string_load = SysString.LoadCategory(StringCategory);
		while (string_load.MoveNext()) yield return string_load.Current;
		// ステータスバー
		initMenu();

		//背景
		var bg = initBg();
		while (bg.MoveNext()) yield return bg.Current;

		// メインパネル
		initMain();
		// Gives the new main panel one frame before the tutorial and data setup.
		yield return null;

		// チュートリアル用の初期化
		TutorialSub.Init();

		//データ生成
		var create = initCreate();
		while (create.MoveNext()) yield return create.Current;
	}

	/// <summary>
	/// Uses the first set of title bar strings when the program has no event object or its
	/// event_ed_flag is 1, and the second set otherwise. It then wires the back and top buttons to
	/// run the panel's exit step before leaving.
	/// </summary>
	private void initMenu()
	{
		Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject event_obj = SysMaster.GetEventObject(SceneData.programId);

		string pageName = null;
		string charaCounterPrefix = null;
		string charaCounterSufix = null;
		string questNum = null;

		// イベントでない、またはイベント終了済みの場合
		if (event_obj == null || event_obj.event_ed_flag == 1)
		{
			pageName = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.ShowUnitSel, 977);
			charaCounterPrefix = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.ShowUnitSel, 978);
			charaCounterSufix = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.ShowUnitSel, 979);
			questNum = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.ShowUnitSel, 980);
		}
		else
		{
			pageName = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.ShowUnitSel, 3870);
			charaCounterPrefix = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.ShowUnitSel, 3871);
			charaCounterSufix = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.ShowUnitSel, 3872);
			questNum = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.ShowUnitSel, 3873);
		}

		MonoSingleton<StaticMenu>.Instance.SetTitleBarText(pageName, charaCounterPrefix, charaCounterSufix, questNum);

		// This exit step is shared by both buttons: it turns AppUICollider on and hands finish_ to
		// Main.UIOut as its completion callback.
		Action<System.Action> animeOut = (finish_) =>
		{
			AppUICollider.On();
			Main.UIOut(finish_);
		};

		// 戻る
		MonoSingleton<StaticMenu>.Instance.SetBeginDelegate(() =>
		{
			animeOut(() =>
			{
				MonoSingleton<StaticMenu>.Instance.Finish();
			});
		});

		// 右上アイコン
		MonoSingleton<StaticMenu>.Instance.SetPageTop(() =>
		{
			animeOut(() =>
			{
				//トップに戻る
				AppSceneManager.Next(AppScreen.ScreenType.Acting_Main);
			});
		});
	}

	// 背景
	private IEnumerator initBg()
	{
		// Creates the prep background for the program and hides the shared menu background, which
		// UnloadResource restores. After one yield it starts the BGM whose cue sheet name
		// DownloadResource stored.
		GameObject background = AppUIManager.CreateInstancePanel(SysPath.Bg.Prefab.PrepBgPath, TagName);
		background.GetComponent<PrepBg>().SetBg(SceneData.programId, TagName);

		MonoSingleton<StaticMenu>.Instance.BgOff();

		yield return false;

		// BGM
		MonoSingleton<AppBgmManager>.Instance.PlayStart(m_cueCheetBgm);
	}

	// メインパネル
	private void initMain()
	{
		// Main is assigned here and used later by initCreate, UpdateStart and the button handlers;
		// its onAwake is called right after it is created.
		var mainObj = AppUIManager.CreateInstance(PathMain, App.UI.Main, TagName);
		Main = mainObj.GetComponent<PerformanceUnitSelMain>();
		Main.onAwake();
	}

	// データ生成
	private IEnumerator initCreate()
	{
		// Creates the prefabs, waits one frame, then creates master data from SceneData's program
		// and theater ids, and only after that calls Main.Create.
		MonoSingleton<PerformanceUnitSelManager>.Instance.CreatePrefab(TagName);
		yield return false;
		MonoSingleton<PerformanceUnitSelManager>.Instance.CreateMasterData(SceneData.programId, SceneData.theaterId);

		Main.Create();
	}

	/// <summary>
	/// Main must already exist, which Init ensures through initMain.
	/// </summary>
	public void UpdateStart()
	{
		Main.onStart();
	}
}
