/*
 * Prepares and opens a lesson screen for one program and lesson. FromNext reads the two ids from
 * the transition arguments, and both DownloadResource and Init use them to look up master data, so
 * FromNext must run first. DownloadResource queues everything under TagName: the background, card
 * icons, prefabs, dialogs and BGM. Init then builds the background, registers "back" handling,
 * loads four fixed-string categories one after another, creates the main UI and starts the BGM.
 * UpdateStart needs the UI object that Init creates, and UnloadResource releases everything under
 * the tag and turns the menu background back on.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using static App;
using PrideRia;


using Comm.Core.Api.GenericObjects.Master;
using Comm.Core.Api.GenericObjects.User;

using static AppScreen;

/// <summary>
/// シーンクラス
/// </summary>
public class AppSceneLessonUnitSel: AppScene< AppSceneLessonUnitSel >, IAppScene
{
	//------------------------------------------------
	// メンバ定義
	//------------------------------------------------
	public GameObject	lessonUnitSel	{ get; private set; }

	public GameObject	footer			{ get; private set; }
	public GameObject	titleBar		{ get; private set; }
	public GameObject	header			{ get; private set; }

	//--背景を扱うモジュール
	public GameObject	prepBg			{ get; private set; }

	/// <summary>
	/// Set by FromNext from the "program_id" argument and used for every master lookup here; it
	/// stays 0 if that key was never passed.
	/// </summary>
	public int			programId;
	/// <summary>
	/// Set from the "lesson_id" argument; used with programId for the lesson, lesson-partner and
	/// spot lookups.
	/// </summary>
	public int			lessonId;

	/// <summary>
	/// Created in onAwake; DownloadResource queues its background download and Init creates the
	/// background from it, so it must exist before either runs.
	/// </summary>
	private AppPreGBg	m_appPreGBg		= null;

	private bool		_downloadWaitFlag	= true;

	/// <summary>
	/// Every download, UI instance and dialog resource is registered under this tag, so one
	/// ReleaseTags call in UnloadResource frees them all.
	/// </summary>
	public const string TagName = "LessonUnitSel";
	
	protected override void	onAwake()
	{
		m_appPreGBg	= new AppPreGBg();
	}

	/// <summary>
	/// シーンへ遷移直後の非表示になっている時に呼ばれる
	/// </summary>
	public void FromNext( AppScreen.ScreenType screen,Dictionary<string, object>	args )
	{
		// With null args, the ids keep their previous values.
		if( args != null )
		{
			// Keys and Values of one Dictionary enumerate in the same order, so index i in these
			// two lists refers to the same entry.
			var list_keys	= new List< string >( args.Keys );
			var list_values	= new List< object >( args.Values );
			int			count = list_keys.Count;
			for( int i = 0; i < count; i++ )
			{
				switch( list_keys[ i ] )
				{
					case "program_id":
						// This is an unboxing cast, so the value must be a boxed int; a long or a
						// string throws InvalidCastException.
						this.programId = (int)list_values[ i ];
					break;
					case "lesson_id":
						this.lessonId = (int)list_values[ i ];
					break;
					// Unknown keys are ignored.
					default:
						
					break;
				}
			}
		}
	}
	/// <summary>
	/// シーンが初BackもしくはJump遷移した時に呼ばれる
	/// </summary>
	public void FromJump( AppScreen.ScreenType screen )
	{
		// Entering by jump or first back only trips this assertion and sets no ids.
		App.Assert( false, "FromJumpが未設定" );
	}

	// シーンに戻る直前に非表示になっている時に呼ばれる
	public void FromBack(int enumId)
	{
	}

	// 非同期読み込みが必要な時に呼ばれる。他に必要なシーンがあるとき以外はいじらない
	public IEnumerator DownloadResource()
	{
		// The background download is stepped by hand and each Current is passed up, so this
		// coroutine waits exactly as the nested one does before icons are queued.
		System.Collections.IEnumerator			coroutine1	= m_appPreGBg.DownloadPreBg( this.programId, TagName );//背景
		while( coroutine1.MoveNext() )
		{
			yield return coroutine1.Current;
		}

		//必要になる30個のアイコンをdownload＝＞この処理を追加するだけで速くなる
		var userCardObject = SysUser.Instance.u_card;
		// One icon per card the user owns; an empty array queues none here.
		int userCardObjectCount = userCardObject.Length;
			
		for (int i = 0; i < userCardObjectCount; i++)
		{
			this.download(SysPath.GetCardIcon(userCardObject[i].card_id));
		}

		//ビギナー用アイコン
		this.download("Img/Card01/Card01_000_000.png");

		//レッスンのパートナが保持しているので、必要
		MProgramLesson.MProgramLessonObject mProgramLessonObject = SysMaster.GetProgramLessonObject(programId, lessonId);
		// When pre_filename1 has a value, post_filename1 must have one too, because .Value on an
		// empty nullable throws InvalidOperationException.
		if (mProgramLessonObject.pre_filename1.HasValue)
		{
			this.download(SysPath.GetCardIcon(mProgramLessonObject.pre_filename1.Value, mProgramLessonObject.post_filename1.Value));
		}

		// The program type decides which extra partner images are needed. Normal adds none.
		switch (GetProgramType())
		{
		case Sys.ProgramType.Normal:
			break;
		case Sys.ProgramType.EventCamp:
			// EventCamp adds the event's training card icon; training_card_id must have a value.
			MEvent.MEventObject mEventObject = SysMaster.GetEventObject(programId);
			this.download(SysPath.GetCardIcon(mEventObject.training_card_id.Value));
			break;
		case Sys.ProgramType.EventVote:
			// EventVote uses the lesson's second filename pair, which must be set for such
			// lessons.
			this.download(SysPath.GetCardIcon(mProgramLessonObject.pre_filename2.Value, mProgramLessonObject.post_filename2.Value));
			break;
		case Sys.ProgramType.EventOuting:
			// EventOuting queues an icon and a Card20 image for each spot partner; a missing spot
			// or partner list queues nothing.
			MProgramLessonSpot.MProgramLessonSpotObject spot =SysMaster.GetProgramLessonSpotObject(programId, lessonId);
			if (spot != null && spot.partner_ids != null)
			{
				int countPartnerIds = spot.partner_ids.Length;
				for (int i = 0; i < countPartnerIds; i++)
				{
					this.download(SysPath.GetCardIcon(spot.partner_ids[i].pre_filename, spot.partner_ids[i].post_filename));
					this.download(SysPath.GetCard20(spot.partner_ids[i].pre_filename, spot.partner_ids[i].post_filename));
				}
			}
			break;
		}
			




		// These prefabs are queued for every program type.
		this.download("Prefab/UI/CardIcon/CardIcon.prefab");
		this.download("Prefab/UI/LessonUnitSel/LessonUnitSel_Unit_Item.prefab");
		this.download("Prefab/UI/LessonUnitSel/LessonUnitSel.prefab");
		this.download("Prefab/UI/LessonUnitSel/DialogContL_MissionInfo.prefab");

		this.download("Prefab/UI/Dialog/DialogContS_Text.prefab");


		// These helpers queue their own dialog resources under the same tag, so UnloadResource
		// releases them too.
		SysDownload.DialogMemberChange(TagName);
		SysDownload.DialogLPSPEXP(TagName);
		SysDownload.CreateDialogLessonPartner(programId, lessonId, TagName);

		// bgmを練習っぽい曲にしとく
		this.download(SysSound.GetBasicBgm().cueSheetAcbDownloadPath);
		// The awb file pairs with the acb queued above; Init plays from this cue sheet.
		this.download(SysSound.GetBasicBgm().cueSheetAwbDownloadPath);
		
		yield	return	null;
	}

	// 内包する非同期ファイルも含めダウンロード指示をする
	private void	download( string path )
	{
		// Queues the path and, per the note above, any files it contains, all under TagName.
		AppResourceManager.Download( path, TagName );
	}
	

	// この画面が必要では無くなった時に非同期リソースをアンロードしてもいい
	public void	UnloadResource()
	{
		// Undoes the BgOff in Init, but only when the menu singleton still exists.
		if (MonoSingleton<StaticMenu>.Instance != null)	MonoSingleton<StaticMenu>.Instance.BgOn();
		AppTagManager.ReleaseTags( TagName );
	}
	
	//------------------------------------------------
	// 初期化処理
	//------------------------------------------------
	public IEnumerator	Init()
	{
		// Turns off the menu background until UnloadResource turns it back on.
		MonoSingleton<StaticMenu>.Instance.BgOff();//メニューの背景を切る
		Sys.ProgramType programType = GetProgramType();
		// An outing lesson uses its spot's background; if no spot row exists, no background is
		// created.
		if (programType == Sys.ProgramType.EventOuting)
		{
			MProgramLessonSpot.MProgramLessonSpotObject spot =SysMaster.GetProgramLessonSpotObject(programId, lessonId);
			if (spot != null)
			{
				m_appPreGBg.CreateInstancePrepBg(spot.spot_id, TagName);
			}
		}
		else
		{
			m_appPreGBg.CreateInstancePrepBg(TagName);//背景のプレハブを作る
		}

		//表示中に押せなくなるのを防ぐ
		AppUICollider.On();


		//外でも「戻る」したら、出撃確認
		{
			// Reads the ids through the scene's static Instance, not through this object.
			var eventObj = SysMaster.GetEventObject( AppScene< AppSceneLessonUnitSel>.Instance.programId );
			// Only a running event (event_ed_flag 0) of type Outing registers a return to the
			// outing map.
			if (eventObj != null && eventObj.event_ed_flag == 0)
			{
				switch( eventObj.event_type )
				{
				case (int)Sys.EventType.Outing:
					
					var spot = SysMaster.GetProgramLessonSpotObject( AppScene< AppSceneLessonUnitSel>.Instance.programId, AppScene< AppSceneLessonUnitSel>.Instance.lessonId );
					// This needs a spot row for this program and lesson, because spot.spot_id is
					// read without a null check.
					AppSceneOutingMap.AddBackWithSpot( eventObj.event_id, spot.spot_id );
					break;
				}
			}
		}

		
		MonoSingleton<StaticMenu>.Instance.AddBack();

		// 固定文字列をロードする
		FixedStringManager.Instance.LoadCategoryAsync( FixedStringAppCategory.ID.LessonUnitSel );
		// Each category is requested and then polled once per frame before the next one starts; a
		// category that never loads keeps Init waiting here.
		while( !FixedStringManager.Instance.IsLoaded( FixedStringAppCategory.ID.LessonUnitSel ) )
		{
			yield return null;
		}
		FixedStringManager.Instance.LoadCategoryAsync( FixedStringAppCategory.ID.D_Lesson );
		while( !FixedStringManager.Instance.IsLoaded( FixedStringAppCategory.ID.D_Lesson ) )
		{
			yield return null;
		}

		FixedStringManager.Instance.LoadCategoryAsync( FixedStringAppCategory.ID.LessonMain );
		while( !FixedStringManager.Instance.IsLoaded( FixedStringAppCategory.ID.LessonMain ) )
		{
			yield return null;
		}

		FixedStringManager.Instance.LoadCategoryAsync( FixedStringAppCategory.ID.D_Mission );
		while( !FixedStringManager.Instance.IsLoaded( FixedStringAppCategory.ID.D_Mission ) )
		{
			yield return null;
		}

		string lessonMain	= "Prefab/UI/LessonUnitSel/LessonUnitSel";
		// Stored in lessonUnitSel, which UpdateStart reads later.
		lessonUnitSel		= AppUIManager.CreateInstance( lessonMain, App.UI.Main, TagName );
		
		var	lessonUnitSelMain = lessonUnitSel.GetComponent< LessonUnitSelMain >();
		// Called after all four string categories are loaded, so the UI can read them.
		lessonUnitSelMain.MainInit();

		// Stops the current BGM before the lesson cue sheet is added and played.
		MonoSingleton<AppBgmManager>.Instance.PlayStop();
		var lessonBgm = SysSound.GetBasicBgm();
		var sheet = MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(
			lessonBgm.cueSheetName, false,
			lessonBgm.cueSheetPath);
		// Sets a 1.0 second fade-out on the sheet, then plays its cue "4".
		sheet.setFadeOutTime(1.0f);
		sheet.playBgm("4");

		yield return	null;
	}
	/// <summary>
	/// LessonUnitSelMainにスライドインの合図を送る
	/// </summary>
	public void	UpdateStart()
	{
		// Valid only after Init has set lessonUnitSel; calling it earlier throws a null reference.
		var	lessonUnitSelMain = lessonUnitSel.GetComponent< LessonUnitSelMain >();
		lessonUnitSelMain.StartAnimation();
	}
	

	/// <summary>
	/// programTypeを取得する
	/// </summary>
	public Sys.ProgramType GetProgramType()
	{
		// Converts the master record's integer program_type directly to the enum; the program must
		// exist in master data.
		MProgram.MProgramObject mProgramObject = SysMaster.GetProgramObject(programId);
		return (Sys.ProgramType)mProgramObject.program_type;
	}
}
