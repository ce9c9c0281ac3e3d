/*
 * Runs the Acting screen. FromNext, FromJump or FromBack records which program, lesson and tab to
 * open. DownloadResource creates sub-tutorial managers for whichever sub-tutorials are active and
 * queues the prefabs, flyers and music under the Acting tag. Init loads the string categories and
 * instantiates the Acting prefab, and UpdateStart hands the recorded defaults to
 * ActingMain.OnStart, so the three m_default_ fields are the state shared between the entry
 * methods and UpdateStart. Static helpers reach the live scene through Instance to end the screen
 * before moving elsewhere, register back entries, and chain tutorial steps, each passing the next
 * step as its callback.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class AppSceneActing : AppScene<AppSceneActing>, IAppScene
{
	/// <summary>
	/// Every download, sub-tutorial manager and UI instance of this scene is given this tag, so
	/// UnloadResource can release them together through AppTagManager.ReleaseTags.
	/// </summary>
	public const string TagName = "Acting";
	
	public const string Path_FlyerDefault = "Img/Flyer01/Flyer01_000.png";
	/// <summary>
	/// Flyer path per program: the id is zero-padded to three digits, so program_id 7 gives
	/// Img/Flyer01/Flyer01_007.png.
	/// </summary>
	public const string Path_Flyer = "Img/Flyer01/Flyer01_{0:000}.png";
	public const string Path_Flyer_Outing = "Img/Flyer01/Flyer01_Outing.png";
	/// <summary>
	/// Two-argument display format; arguments 3 and 5 give "3/5".
	/// </summary>
	public const string Format_SpotReleaseRate = "{0}/{1}";
	
	/// <summary>
	/// Set in Init from the instantiated prefab; UpdateStart, EndScreen and the tutorial steps
	/// dereference it, so they can only run after Init.
	/// </summary>
	private ActingMain m_actingMain;

	//チュートリアルの時に使うサブチュートリアルマネージャ
	//MainTutorialに紐づいたもの
	private TutorialSubManager m_subTutorialInMain = null;
	/// <summary>
	/// These screen types are passed to TutorialSubManager; SubTutorialTop and SubTutorialWeek are
	/// checked with SysRequestTutorial.IsSub both when downloading and again when the sub-tutorial
	/// is started.
	/// </summary>
	public const TutorialSubDef.ScreenType SubTutorialInMainTutorial
		= TutorialSubDef.ScreenType.Main_Tutorial_Acting_TOP;
	//プロデュース画面TOP
	private TutorialSubManager m_subTutorialWeek = null;
	public const TutorialSubDef.ScreenType SubTutorialTop
		= TutorialSubDef.ScreenType.Acting_Top;
	//プロデュース画面WEEKLY
	private TutorialSubManager m_subTutorialTop = null;
	public const TutorialSubDef.ScreenType SubTutorialWeek
		= TutorialSubDef.ScreenType.Acting_Week;

	//遷移先引き継ぎ時の初期化で用いる変数群
	private int? m_default_program_id = null;
	private int m_default_lesson_id = 0;
	private ActingUtil.TabType m_default_tabType = 0;

	//ユーザーの日付管理したい時に使用する
	public static DateTime Date
	{
		get{ return( AppUser.Date ); }
	}

	/// <summary>
	/// 画面初回生成時にやりたい処理をここに記述する
	/// Destroyしたタイミングで一緒に消えるので同名のメソッドはstatic化できない
	/// </summary>
	protected override void onAwake()
	{

	}

	/// <summary>
	/// 次の画面へ遷移する時に呼ばれる。次の画面からデータを受け取りたい場合に使用する。
	/// </summary>
	/// <param name="from">どこから</param>
	/// <param name="args">追加の引数</param>
	public void FromNext(AppScreen.ScreenType screen, Dictionary<string, object> args)
	{
		//ヘッダーのチケットを通常時に戻す
		MonoSingleton<StaticMenu>.Instance.ChangeTicket(CommonHeaderManager.TicketType.Normal);

		// The stored id is cast so it can be compared with the two ids that end the first produce
		// turn; either one overrides whatever args carry.
		TutorialMainDef.ID tutorialID = (TutorialMainDef.ID)SysUser.Instance.main_tutorial_id;

		bool isAfterTutorial_1 = (tutorialID == TutorialMainDef.ID.Acting_Navi_After);
		bool isAfterTutorial_2 = (tutorialID == TutorialMainDef.ID.Acting_Navi_Growth);
		bool isAfterTutorial = (isAfterTutorial_1 || isAfterTutorial_2);		//最初のプロデュース明け

		//最初のプロデュース明け用の引数作り
		if(isAfterTutorial)
		{
			// In that case the screen opens on program 1 with lesson 100, the tab follows program
			// 1's program_type, and the early return skips the header ticket.
			m_default_program_id = 1;
			int program_type = SysMaster.GetProgramObject(m_default_program_id.Value).program_type;
			m_default_lesson_id = 100;
			m_default_tabType = ActingUtil.GetTabType(program_type);
			return;
		}

		//ここから通常の挙動
		if(args != null)
		{
			//次のシーンから選択されたプログラムを取得
			var keys = new List<string>( args.Keys );
			// Keys and Values of one dictionary enumerate in the same order, so vals[i] belongs to
			// keys[i].
			var vals = new List<object>( args.Values );
			int count = keys.Count;
			for(int i = 0; i < count; i++)
			{
				string key = keys[ i ];
				object val = vals[ i ];

				if(key == "program_id")
				{
					// val must be a boxed int because it is unboxed with (int); the lesson resets
					// to 0 and the tab follows the program's program_type.
					int program_type = SysMaster.GetProgramObject((int)val).program_type;
					m_default_program_id = (int)val;
					m_default_lesson_id = 0;
					m_default_tabType = ActingUtil.GetTabType(program_type);

					//朝ライブ縮小版が来たらもれなく朝ライブ遷移
					bool isNowProgram = ActingUtil.IsProgram((int)val);
					// When IsProgram rejects the id, the preselected program is dropped but the
					// tab from its program_type is kept, and the method returns before any header
					// ticket is set.
					if(isNowProgram == false)
					{
						m_default_program_id = null;
						m_default_lesson_id = 0;
						m_default_tabType = ActingUtil.GetTabType(program_type);
						return;
					}
				}
			}
			// Reached only with args; if no "program_id" key was present, m_default_program_id may
			// still be null here and the header ticket is not set.
			if(m_default_program_id.HasValue) ActingUtil.SetHeaderTicket(m_default_program_id.Value);
		}
		else
		{
			// Without args nothing is preselected and the tab comes from the ScreenType overload
			// of GetTabType, using the screen passed in.
			m_default_program_id = null;
			m_default_lesson_id = 0;
			m_default_tabType = ActingUtil.GetTabType(screen);
		}
	}

	/// <summary>
	/// 次の画面へ遷移する時に呼ばれる。ジャンプしてきた場合はこちら
	/// </summary>
	/// <param name="from">どこから</param>
	public void FromJump(AppScreen.ScreenType screen)
	{
		// Only the tab changes; program and lesson keep whatever the fields already hold.
		m_default_tabType = ActingUtil.GetTabType(screen);
	}

	/// <summary>
	/// 前の画面へ戻ってきた時に呼ばれる。前の画面からデータを受け取りたい場合に使用する。
	/// </summary>
	/// <param name="from">どこから</param>
	/// <param name="args">追加の引数</param>
	public void FromBack(int packing_id)
	{
		// UnPacking_ids splits the packed value into program id (Key) and lesson id (Value); the
		// tab is then derived from that program's program_type.
		KeyValuePair<int, int> enumId = ActingUtil.UnPacking_ids( packing_id );
		m_default_program_id = enumId.Key;
		m_default_lesson_id = enumId.Value;
		m_default_tabType = ActingUtil.GetTabType(SysMaster.GetProgramObject(m_default_program_id.Value).program_type);
	}

	/// <summary>
	/// ダウンロードするリソースはここに記述する
	/// </summary>
	public IEnumerator DownloadResource()
	{
		// A manager is created only when its condition holds here, with the main-tutorial one tied
		// to main_tutorial_id 14; Init and the In_ methods null-check the fields, so a manager not
		// created here is skipped later.
		bool isSubTutorial_inMainTutorial
			= (SysUser.Instance.main_tutorial_id == 14);
		bool isSubtutorial_top = SysRequestTutorial.IsSub( SubTutorialTop );
		bool isSubtutorial_week = SysRequestTutorial.IsSub( SubTutorialWeek );

		//Initが走る直前にDLとかの処理だろうから、
		//ここで親マネージャのDLとかを走らせる
		if(isSubTutorial_inMainTutorial)
		{
			m_subTutorialInMain = new TutorialSubManager( SubTutorialInMainTutorial, TagName );
			m_subTutorialInMain.DownloadResource();

		}
		if(isSubtutorial_top)
		{
			m_subTutorialTop = new TutorialSubManager( SubTutorialTop, TagName );
			m_subTutorialTop.DownloadResource();
		}


		if(isSubtutorial_week)
		{
			m_subTutorialWeek = new TutorialSubManager( SubTutorialWeek, TagName );
			m_subTutorialWeek.DownloadResource();
		}

		string[] pathArray =
		{
			"Prefab/UI/Acting/Acting.prefab",
			"Prefab/UI/Acting/Acting_ActSel_Item.prefab",
			"Prefab/UI/Acting/Acting_ActSel_Item2.prefab",
			"Prefab/UI/Acting/Acting_ModeSel_Item.prefab",
			Path_FlyerDefault,
			//一枚目は確定で触るため先に落とす
			Path_Flyer,
			Path_Flyer_Outing,
		};
		SysDownload.Download(pathArray, TagName);
		SysDownload.CreateDialogStopLesson(TagName);

		// One flyer is queued per entry in u_program, e.g. program_id 12 requests
		// Img/Flyer01/Flyer01_012.png.
		int count = SysUser.Instance.u_program.Length;
		for(int i = 0; i < count; i++)
		{
			int program_id = SysUser.Instance.u_program[i].program_id;
			string path = string.Format(Path_Flyer, program_id);
			SysDownload.Download(path, TagName);
		}

		MonoSingleton<AppBgmManager>.Instance.MusicDownload();

		yield return null;
	}

	/// <summary>
	/// 使用したリソースはここで解放する
	/// </summary>
	public void UnloadResource()
	{
		// The sub-tutorial managers were constructed with the same TagName as the scene's
		// downloads and UI.
		AppTagManager.ReleaseTags(TagName);
		
		// Unloads the same category set that Init loads one by one.
		SysString.UnloadCategory(SysString.Category_AppSceneActing);
	}

	/// <summary>
	/// 画面表示前に必要な初期化処理
	/// </summary>
	public IEnumerator Init()
	{
		// AppUICollider is switched on for the whole setup and back off in UpdateStart.
		AppUICollider.On();
		MonoSingleton<StaticMenu>.Instance.ClearBack();

		//メイン実行前にサブチュートリアルの初期化
		if( m_subTutorialInMain != null ) m_subTutorialInMain.Init();
		if( m_subTutorialTop != null ) m_subTutorialTop.Init();
		if( m_subTutorialWeek != null ) m_subTutorialWeek.Init();


		// BGM再生
		MonoSingleton<AppBgmManager>.Instance.PlayStart(AppBgmManager.BgmType.Cue11, false);



		// Categories load one at a time: each LoadCategoryAsync is polled every frame until
		// IsLoaded reports it, so the prefab is created only after all strings are ready.
		foreach(FixedStringAppCategory.ID category in SysString.Category_AppSceneActing)
		{
			PrideRia.FixedStringManager.Instance.LoadCategoryAsync(category);
			while( !PrideRia.FixedStringManager.Instance.IsLoaded(category) )
			{
				yield return null;
			}
		}
		
		GameObject acting = AppUIManager.CreateInstance("Prefab/UI/Acting/Acting.prefab", App.UI.Main, TagName);
		// ActingDialogManager is added to the Acting object only when no instance exists yet, so
		// this scene adds at most one.
		if(MonoSingleton<ActingDialogManager>.Instance == null) acting.AddComponent<ActingDialogManager>();

		m_actingMain = acting.GetComponent<ActingMain>();
		// OnAwake runs during Init; OnStart waits for UpdateStart, which supplies the defaults.
		m_actingMain.OnAwake();
		yield return null;
	}

	/// <summary>
	/// 画面表示時の処理が終わった後に呼ばれる
	/// </summary>
	public void UpdateStart()
	{
		AppUICollider.Off();
		m_actingMain.OnStart(m_default_program_id, m_default_lesson_id, m_default_tabType);
	}

	/// <summary>
	/// サブチュートリアルのタスク進行開始
	/// </summary>
	public static void In_SubTutorialMain(System.Action finishDel = null)
	{
		// Each In_ method does nothing when its manager was not created in DownloadResource; the
		// Top and Week variants also recheck IsSub at call time.
		if( Instance.m_subTutorialInMain != null ) Instance.m_subTutorialInMain.In( finishDel, true );
	}
	public static void In_SubTutorialTop(System.Action finishDel = null)
	{
		bool isSub = SysRequestTutorial.IsSub(SubTutorialTop);
		if( isSub )
		{
			if( Instance.m_subTutorialTop != null ) Instance.m_subTutorialTop.In( finishDel, true );
		}
	}
	public static void In_SubTutorialWeek(System.Action finishDel = null)
	{
		bool isSub = SysRequestTutorial.IsSub(SubTutorialWeek);
		if( isSub )
		{
			if( Instance.m_subTutorialWeek != null ) Instance.m_subTutorialWeek.In( finishDel, true );
		}
	}

	// -------------------- 他画面へ遷移 --------------------

	public static void EndScreen(System.Action finishDel)
	{
		// All transition helpers go through here, handing the actual move to ActingMain.EndScreen
		// as its callback.
		Instance.m_actingMain.EndScreen( finishDel );
	}
	
	//レッスン準備画面へ遷移
	public static void Next_LessonUnitSel(int program_id, int lesson_id)
	{
		EndScreen( () => {
			ActingUtil.Next_Acting_Lesson_Top(program_id, lesson_id); 
		} );
	}
	
	//ルーキーミッション画面へ遷移
	public static void Next_Mission_Rookie()
	{
		EndScreen( () => { AppSceneManager.Next( AppScreen.ScreenType.Mypage_Mission_Rookie ); } );
	}
	
	/// <summary>
	/// 戻ってきた時に表示する項目を登録しておく
	/// </summary>
	public static void AddBack(int program_id)
	{
		CommonAddBack( program_id, null );
	}
	public static void CommonAddBack(int program_id, int? lesson_id = null)
	{
		// A null lesson_id is passed through to Packing_ids; no back entry is registered when
		// StaticMenu has no instance.
		int packing_id = ActingUtil.Packing_ids( program_id, lesson_id );
		if(MonoSingleton<StaticMenu>.Instance != null)
		{
			MonoSingleton<StaticMenu>.Instance.AddBack(packing_id, AppScreen.ScreenType.Acting_Main);
		}
	}
	
	//メインチュートリアルで演出中だったら戻る
	//(各画面へ遷移する時に必ず噛ませる処理)
	public static void OffCursorFilter()
	{
		MonoSingleton<TutorialMainManager>.Instance.OffCursor();
		MonoSingleton<TutorialMainManager>.Instance.OffFilter();
	}


	//==============================================================================
	//チュートリアル関連
	//==============================================================================
	//プロデュース最初の１ターン
	public static void StartTutorial15()
	{
		// Tutorial steps form chains, each InNavi or InCursor receiving the next step as its
		// callback; here navi 11 leads to step 16.
		MonoSingleton<TutorialMainManager>.Instance.InNavi(11, StartTutorial16);
	}
	public static void StartTutorial16()
	{
		Instance.m_actingMain.DisableScrollView_ActSelect();
		MonoSingleton<TutorialMainManager>.Instance.InCursor(TutorialMainDef.CursorType.ActingActList);
	}
	public static void StartTutorial17()
	{
		Instance.m_actingMain.DisableScrollView_ModeSelect();
		MonoSingleton<TutorialMainManager>.Instance.OnCursor( TutorialMainDef.CursorType.ActingLessonList );
	}
	//プロデュース明け(育成リクエスト)
	public static void StartTutorial24()
	{
		// Steps 24 and 26 pass the user's current main_tutorial_id to InNavi, so the navi shown
		// follows the user's progress.
		MonoSingleton<TutorialMainManager>.Instance.InNavi(SysUser.Instance.main_tutorial_id, StartTutorial25);
	}
	public static void StartTutorial25()
	{
		MonoSingleton<TutorialMainManager>.Instance.OffCursor();
		// If the main-tutorial sub-tutorial manager was not created, In_SubTutorialMain does
		// nothing, this callback never fires and the chain stops before step 26.
		In_SubTutorialMain( () => {
			ActingUtil.RequestNextTutorial(StartTutorial26);
		} );
	}
	public static void StartTutorial26()
	{
		MonoSingleton<TutorialMainManager>.Instance.InNavi(SysUser.Instance.main_tutorial_id, StartTutorial27);
	}
	public static void StartTutorial27()
	{
		MonoSingleton<TutorialMainManager>.Instance.InCursor(TutorialMainDef.CursorType.FooterArbeit);
	}

	// ==========================
	// 振り返りチュートリアル  
	// ==========================
	public static void StartTutorial_review_Navi01()
	{
		// Review steps alternate: each Spot turns AppUICollider on before showing a cursor, and
		// the Navi it chains to turns colliders off and clears the cursor before the next navi.
		MonoSingleton<TutorialMainManager>.Instance.InNavi(TutorialMainDef.ID.Review_Acting_1, StartTutorial_review_Spot01);
	}
	public static void StartTutorial_review_Spot01()
	{
		Instance.m_actingMain.DisableScrollView_ActSelect();
		MonoSingleton<TutorialMainManager>.Instance.InCursor(TutorialMainDef.CursorType.ActingActList);
	}

	public static void StartTutorial_review_Spot02()
	{
		AppUICollider.On();
		MonoSingleton<TutorialMainManager>.Instance.InCursor(TutorialMainDef.CursorType.ActingLessonPrep, StartTutorial_review_Navi02);
	}
	public static void StartTutorial_review_Navi02()
	{
		AppUICollider.Off();
		MonoSingleton<TutorialMainManager>.Instance.OffCursor();
		MonoSingleton<TutorialMainManager>.Instance.InNavi( TutorialMainDef.ID.Review_Acting_2, StartTutorial_review_Spot03);
	}
	public static void StartTutorial_review_Spot03()
	{
		AppUICollider.On();
		MonoSingleton<TutorialMainManager>.Instance.InCursor( TutorialMainDef.CursorType.ActingDigestPrep, StartTutorial_review_Navi03 );
	}
	public static void StartTutorial_review_Navi03()
	{
		AppUICollider.Off();
		MonoSingleton<TutorialMainManager>.Instance.OffCursor();
		MonoSingleton<TutorialMainManager>.Instance.InNavi( TutorialMainDef.ID.Review_Acting_3, StartTutorial_review_Spot04 );
	}
	public static void StartTutorial_review_Spot04()
	{
		AppUICollider.On();
		MonoSingleton<TutorialMainManager>.Instance.InCursor( TutorialMainDef.CursorType.ActingShowPrep, StartTutorial_review_Navi04 );
	}
	public static void StartTutorial_review_Navi04()
	{
		AppUICollider.Off();
		MonoSingleton<TutorialMainManager>.Instance.OffCursor();
		MonoSingleton<TutorialMainManager>.Instance.InNavi( TutorialMainDef.ID.Review_Acting_4, StartTutorial_review_NextMypage );
	}

	public static void StartTutorial_review_NextMypage()
	{
		// IsReview is cleared before leaving, then cursor and filter are removed and the screen
		// ends with a move to the mypage top.
		MonoSingleton<AppUser>.Instance.IsReview = false;
		OffCursorFilter();
		EndScreen(ActingUtil.Next_Acting_MypageTop);
	}
}
