/*
 * Sets up the lesson scene: it queues the downloads the lesson needs, builds the UI and 3D
 * instances, and prepares per-character display data for the partner and the five deck cards.
 * FromNext must run first, because it sets programId, lessonId, lessonReturnFlag, hash and
 * lessonUnitNumber, and every later step reads them. DownloadResource queues assets under TagName,
 * then Init loads string categories, creates instances, loads textures and cue sheets, and fills
 * partnerSpriteDecalList and unitChrSpriteDecalList. When lessonReturnFlag is set, a resumed
 * lesson also downloads and plays background music, and its hash comes from the Resume response
 * instead of the Start response. UnloadResource releases everything registered under TagName.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Comm.Core.Api.Lesson.Start.Response;
using Comm.Core.Api.Lesson.Resume.Response;
using Comm.Core.Api.Lesson.Step.Response;
using Comm.Core.Api.Lesson.End.Response;
using Comm.Core.Api.GenericObjects.Master.MProgramLesson;
using Comm.Core.Api.GenericObjects.User.UProgramLesson;
using Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot;
using Comm.Core.Api.GenericObjects.User.UProgramPerformance;
using Comm.Core.Api.GenericObjects.User.UProgramEtude;
using Comm.Core.Api.GenericObjects.User.UProgramOuting;
using Comm.Core.Api.GenericObjects.Master.MProgram;
using Comm.Core.Api.GenericObjects.User.UDeckLesson;

/*
■ 概要
　・レッスンメインシーン

■ 説明
　他シーンへのパラメータで
　"program_id"、"lesson_id"、"lessonReturnFlag"を渡すと、
　続きからの処理(再開)になる。
*/
public class AppSceneLesson : AppScene<AppSceneLesson>, IAppScene {
	/// <summary>
	/// Every download, instance and load in this class is registered under this tag. UnloadResource
	/// frees them all together through AppTagManager.ReleaseTags, so any new asset must use the
	/// same tag or it will not be released with the scene.
	/// </summary>
	public const string TagName = "Lesson";
	public const int SetActiveGraffitiCount = 35;

	//マスター情報取得
	public MProgramLessonObject masterProgramLessonObject {
		// Looked up again on every access from the current programId and lessonId, so the result
		// is only meaningful after FromNext has set both ids. DownloadResource and Init each read
		// it several times.
		get { return SysMaster.GetProgramLessonObject(programId, lessonId); }
	}
	//ユーザー情報取得
	public UProgramLessonObject userProgramLessonObject {
		get { return SysUser.GetProgramLessonObject(programId, lessonId); }
	}

	//LessonMainUI 生成
	public GameObject lessonMain { get; private set; }
	//LessonResult 生成
	public GameObject lessonResult { get; private set; }
	//LessonUI 生成
	public GameObject tapArea { get; private set; }
	//LessonBg 生成
	public GameObject lessonBg { get; private set; }
	//LessonChr 生成
	public GameObject lessonChr { get; private set; }
	//TouchScreen
	public GameObject touchScreen { get; private set; }
	//EvCutin
	public GameObject lessonMainEvCutin { get; private set; }
	//EtudeCutin
	public GameObject lessonMainEtudeCutin { get; private set; }
	//OutingCutin
	public GameObject lessonMainOutingCutin { get; private set; }
	//Rival
	public GameObject lessonMainRival { get; private set; }

	//API get データ
	//LessonStart
	public Comm.Core.Api.Lesson.Start.Response.Root LessonStart {
		// Each of these getters reads the latest stored API response from the shared data store on
		// every access. FromNext takes its hash from the Resume response when lessonReturnFlag is
		// set, and from the Start response otherwise.
		get { return Comm.ApiCommManager.Instance.DataStoreReader.LessonStart; }
	}
	//LessonResume
	public Comm.Core.Api.Lesson.Resume.Response.Root LessonResume {
		get { return Comm.ApiCommManager.Instance.DataStoreReader.LessonResume; }
	}
	//LessonStep
	public Comm.Core.Api.Lesson.Step.Response.Root LessonStep {
		get { return Comm.ApiCommManager.Instance.DataStoreReader.LessonStep; }
	}
	//LessonEnd
	public Comm.Core.Api.Lesson.End.Response.Root LessonEnd {
		get { return Comm.ApiCommManager.Instance.DataStoreReader.LessonEnd; }
	}
	//パフォーマンス限定表示判定
	public bool PerformanceLimitedFlag() {
		//時間差計算
		//公演
		UProgramPerformanceObject performanceProgram = SysUser.GetEventProgramObject(AppScene<AppSceneLesson>.Instance.programId);
		//上級特訓
		UProgramEtudeObject etudeProgram = SysUser.GetEventEtudeProgramObject(AppScene<AppSceneLesson>.Instance.programId);
		//おでかけ
		UProgramOutingObject outingProgram = SysUser.GetEventOutingProgramObject(AppScene<AppSceneLesson>.Instance.programId);
		// The three program lookups are checked in a fixed order: performance, then etude, then
		// outing. The first one that is non-null supplies the limit date. If none exists, the
		// method returns false without parsing any date.
		string strLimitedDate = string.Empty;
		if (performanceProgram != null) {
			strLimitedDate = performanceProgram.performance_limited_date;
		}
		else if (etudeProgram != null) {
			strLimitedDate = etudeProgram.etude_limited_date;
		}
		else if (outingProgram != null) {
			strLimitedDate = outingProgram.outing_limited_date;
		}
		else {
			return false;
		}

		// Returns true only while the limit date is strictly later than AppUser.Date. For example,
		// a limit one hour ahead gives 3600 seconds and so true, while a limit equal to the
		// current date gives 0 and so false. System.DateTime.Parse throws FormatException if the
		// stored string cannot be parsed.
		if ((System.DateTime.Parse(strLimitedDate).Subtract(AppUser.Date)).TotalSeconds <= 0) {
			return false;
		}

		return true;
	}

	/// <summary>
	/// Both lists are created lazily inside Init, only when a character matches an entry in the
	/// ScriptableObject. They stay null if nothing matches. Init appends to them and never clears
	/// them.
	/// </summary>
	public List<partnerSpriteDecal> partnerSpriteDecalList;
	public List<unitChrSpriteDecal> unitChrSpriteDecalList;

	//ScriptableObject
	LessonMainDataScriptableObject _argDataSet;
	//ユーザ更新デッキデータ
	UDeckLessonObject[] userUnitLessonData;
	//レッスン続きからかどうか
	public bool lessonReturnFlag;
	//参照デッキ番号
	public int lessonUnitNumber;
	//ParamArg
	public int programId;    //イベントID
	/// <summary>
	/// Both ids come from the "program_id" and "lesson_id" arguments in FromNext. They form the key
	/// for every master and user lookup in this class.
	/// </summary>
	public int lessonId;     //レッスンID
	//ミッションクリア状況フラグ
	public int mission01ClearFlag;
	/// <summary>
	/// Copied in Init from the user lesson record, and only when the LessonMain asset has a
	/// non-null argDataList.
	/// </summary>
	public int mission02ClearFlag;
	public int mission03ClearFlag;
	//SE用CueSheet
	public AppCueSheet lessonSeCueSheet;
	//結果画面Se
	public AppCueSheet lessonResultCueSheet;
	//落書き
	public List<int> GraffitiList = new List<int>();
	private bool _downloadWaitFlag = true;
	/// <summary>
	/// FromNext overwrites this with the body hash of either the Resume or the Start API response.
	/// </summary>
	public string hash = string.Empty;

	/// <summary>
	/// Creates the background helper here, because DownloadResource calls its DownloadLessonBg and
	/// Init calls its CreateInstancePrepBg. Both would fail on a null helper.
	/// </summary>
	protected override void onAwake() {
		m_appPreGBg = new AppPreGBg();
	}


	//演出でprogramIdを取得してマルチ対応背景をダウンロード
	AppPreGBg m_appPreGBg = null;

	//
	// IAppScene
	//
	// 遷移後データを取得
	public void FromNext(AppScreen.ScreenType screen, Dictionary<string, object> args) {
		// A null args dictionary leaves every field unchanged. The Keys and Values collections of
		// a Dictionary enumerate in corresponding order, so index i in the two copied lists always
		// pairs a key with its own value.
		if (args != null) {
			List<string> keys = new List<string>(args.Keys);
			List<object> values = new List<object>(args.Values);
			for (int i = 0, max = keys.Count; i < max; ++i) {
				switch (keys[i]) {
					// Keys that are not listed are ignored. Each cast unboxes directly, so a value
					// stored as a different type, such as a long for an id, throws
					// InvalidCastException.
					case "program_id":
						programId = (int)values[i];
						break;
					case "lesson_id":
						lessonId = (int)values[i];
						break;
					case "lessonReturnFlag":
						lessonReturnFlag = (bool)values[i];
						break;
				}
			}
			
			// If args has no "lessonReturnFlag" key, the field keeps whatever value it already
			// held, and that value decides whether the Resume or the Start hash is read.
			if (lessonReturnFlag) {
				hash = LessonResume.body.hash;
			}
			else {
				hash = LessonStart.body.hash;
			}
			// use_deck_no counts from 1 while u_deck_lesson is indexed from 0, so deck 3 becomes
			// index 2. If any of the nested continue fields is null, lessonUnitNumber keeps its
			// previous value, and every deck lookup in this class uses that value.
			if (SysUser.Instance.u_continue != null) {
				if (SysUser.Instance.u_continue.continue_main != null) {
					if (SysUser.Instance.u_continue.continue_main.program_id != null) {
						if (SysUser.Instance.u_continue.continue_main.lesson_id != null) {
							if (SysUser.Instance.u_continue.continue_main.use_deck_no != null) {
								//parseのスタートを1から始める
								lessonUnitNumber = ((int)SysUser.Instance.u_continue.continue_main.use_deck_no.Value - 1);
							}
						}
					}
				}
			}



		}
	}

	// 遷移で使用しない
	public void FromJump(AppScreen.ScreenType screen) {
		// The asserted condition is the constant false, so any call to this method fails the
		// assertion.
		App.Assert(false, "FromJumpが未設定");
	}

	// 戻りで使用しない
	public void FromBack(int enumId) {
	}

	//リソースダウンロード(AppTagManagerに登録する)
	public IEnumerator DownloadResource() {
		//マスター情報取得
		if (masterProgramLessonObject.pre_filename1 != null) {
			// The first partner's icon and Card20 image are queued only when pre_filename1 is set.
			// post_filename1 is read with .Value here without a separate check.
			download(SysPath.GetCardIcon(masterProgramLessonObject.pre_filename1.Value, masterProgramLessonObject.post_filename1.Value));
			download(SysPath.GetCard20(masterProgramLessonObject.pre_filename1.Value, masterProgramLessonObject.post_filename1.Value));
		}

		//パートナーのリソースを入手
		switch(GetProgramType()) {
			case Sys.ProgramType.EventCamp:
				download(SysPath.GetCardIcon(SysMaster.GetEventObject(programId).training_card_id.Value));
				download(SysPath.GetCard20(SysMaster.GetEventObject(programId).training_card_id.Value));
				break;
			case Sys.ProgramType.EventVote:
				download(SysPath.GetCardIcon(masterProgramLessonObject.pre_filename2.Value, masterProgramLessonObject.post_filename2.Value));
				download(SysPath.GetCard20(masterProgramLessonObject.pre_filename2.Value, masterProgramLessonObject.post_filename2.Value));
				break;
			case Sys.ProgramType.EventOuting:
				MProgramLessonSpotObject SpotObject = SysMaster.GetProgramLessonSpotObject(programId, lessonId);
				if(SpotObject != null) {
					if (SpotObject.partner_ids != null) {
						// Only spot partners that have a position_no are downloaded. Init applies
						// the same filter when it builds the partner list, so the downloaded set
						// matches the textures loaded later.
						for (int i = 0, max = SpotObject.partner_ids.Length; i < max; ++i) {
							if(SpotObject.partner_ids[i].position_no != null) {
								download(SysPath.GetCardIcon(SpotObject.partner_ids[i].pre_filename, SpotObject.partner_ids[i].post_filename));
								download(SysPath.GetCard20(SpotObject.partner_ids[i].pre_filename, SpotObject.partner_ids[i].post_filename));
							}
						}
					}
				}
				break;
		}

		//ユーザー情報取得
		download(SysPath.GetCard20(SysUser.GetCardObject(SysUser.Instance.u_deck_lesson[lessonUnitNumber].card_no_1.Value).card_id));
		download(SysPath.GetCard20(SysUser.GetCardObject(SysUser.Instance.u_deck_lesson[lessonUnitNumber].card_no_2.Value).card_id));
		download(SysPath.GetCard20(SysUser.GetCardObject(SysUser.Instance.u_deck_lesson[lessonUnitNumber].card_no_3.Value).card_id));
		download(SysPath.GetCard20(SysUser.GetCardObject(SysUser.Instance.u_deck_lesson[lessonUnitNumber].card_no_4.Value).card_id));
		download(SysPath.GetCard20(SysUser.GetCardObject(SysUser.Instance.u_deck_lesson[lessonUnitNumber].card_no_5.Value).card_id));

		//ボスのリソースを入手
		var etudeObj = SysMaster.Instance.m_program_etude;
		// Every etude master entry whose program_id equals this program queues its own boss image,
		// so several matching entries queue several files.
		if(etudeObj != null) {
			for(var i = 0; i < etudeObj.Length; i++) {
				if(etudeObj[i].program_id == programId) {
					download("Img/Chr10/Chr10_" + etudeObj[i].boss_resource_string + ".png");
				}
			}
		}

		//SEシートを指定
		download(SysSound.GetLessonSe().cueSheetAcbDownloadPath);
		download(SysSound.GetLessonSe().cueSheetAwbDownloadPath);
		//結果画面SE
		download(SysSound.GeResultSe().cueSheetAcbDownloadPath);
		download(SysSound.GeResultSe().cueSheetAwbDownloadPath);
		//レッスン終了時に再生
		download(SysSound.GetRankUpSe().cueSheetAcbDownloadPath);
		download(SysSound.GetRankUpSe().cueSheetAwbDownloadPath);

		// Background music is downloaded only when resuming, because Init plays music only in that
		// case.
		if (lessonReturnFlag) {
			//BGMも鳴らすので、Sheetを指定
			download(SysSound.GetBasicBgm().cueSheetAcbDownloadPath);
			download(SysSound.GetBasicBgm().cueSheetAwbDownloadPath);
		}

		//マスター情報取得
		if( masterProgramLessonObject.pre_filename1 != null) {
			// The character id is the card id modulo 100. For example, a pre_filename1 of 1203
			// gives character 3, and that character's in-game voice sheets are queued.
			int charaId = masterProgramLessonObject.pre_filename1.Value % 100;
			//ボイスシート(Acb)を指定
			download(SysSound.GetInGameVoice(charaId).cueSheetAcbDownloadPath);
			//ボイスシート(Awb)を指定
			download(SysSound.GetInGameVoice(charaId).cueSheetAwbDownloadPath);
		}

		//パートナーのボイスIDを入手
		int charaId2 = 0;

		// Mirrors the image switch above for voices. Camp resolves the character through the
		// training card, while vote and outing take the card id modulo 100.
		switch (GetProgramType()) {
			case Sys.ProgramType.EventCamp:
				charaId2 = SysMaster.GetCharaObjectFromCardID(SysMaster.GetEventObject(programId).training_card_id.Value).chara_id;

				//ボイスシート(Acb)を指定
				download(SysSound.GetInGameVoice(charaId2).cueSheetAcbDownloadPath);
				//ボイスシート(Awb)を指定
				download(SysSound.GetInGameVoice(charaId2).cueSheetAwbDownloadPath);
				break;
			case Sys.ProgramType.EventVote:
				charaId2 = masterProgramLessonObject.pre_filename2.Value % 100;
				//ボイスシート(Acb)を指定
				download(SysSound.GetInGameVoice(charaId2).cueSheetAcbDownloadPath);
				//ボイスシート(Awb)を指定
				download(SysSound.GetInGameVoice(charaId2).cueSheetAwbDownloadPath);
				break;
			case Sys.ProgramType.EventOuting:
				MProgramLessonSpotObject SpotObject = SysMaster.GetProgramLessonSpotObject(programId, lessonId);
				if(SpotObject != null) {
					if (SpotObject.partner_ids != null) {
						for (int i = 0, max = SpotObject.partner_ids.Length; i < max; ++i) {
							if(SpotObject.partner_ids[i].position_no != null) {
								//ボイスシート(Acb)を指定
								charaId2 = SpotObject.partner_ids[i].pre_filename % 100;
								download(SysSound.GetInGameVoice(charaId2).cueSheetAcbDownloadPath);
								//ボイスシート(Awb)を指定
								download(SysSound.GetInGameVoice(charaId2).cueSheetAwbDownloadPath);
							}
						}
					}
				}
				break;
		}

		//ユーザー情報取得
		download(SysSound.GetInGameVoice(SysMaster.GetCardObject(SysUser.GetCardObject(SysUser.Instance.u_deck_lesson[lessonUnitNumber].card_no_1.Value).card_id).chara_id).cueSheetAcbDownloadPath);
		download(SysSound.GetInGameVoice(SysMaster.GetCardObject(SysUser.GetCardObject(SysUser.Instance.u_deck_lesson[lessonUnitNumber].card_no_1.Value).card_id).chara_id).cueSheetAwbDownloadPath);
		download(SysSound.GetInGameVoice(SysMaster.GetCardObject(SysUser.GetCardObject(SysUser.Instance.u_deck_lesson[lessonUnitNumber].card_no_2.Value).card_id).chara_id).cueSheetAcbDownloadPath);
		download(SysSound.GetInGameVoice(SysMaster.GetCardObject(SysUser.GetCardObject(SysUser.Instance.u_deck_lesson[lessonUnitNumber].card_no_2.Value).card_id).chara_id).cueSheetAwbDownloadPath);
		download(SysSound.GetInGameVoice(SysMaster.GetCardObject(SysUser.GetCardObject(SysUser.Instance.u_deck_lesson[lessonUnitNumber].card_no_3.Value).card_id).chara_id).cueSheetAcbDownloadPath);
		download(SysSound.GetInGameVoice(SysMaster.GetCardObject(SysUser.GetCardObject(SysUser.Instance.u_deck_lesson[lessonUnitNumber].card_no_3.Value).card_id).chara_id).cueSheetAwbDownloadPath);
		download(SysSound.GetInGameVoice(SysMaster.GetCardObject(SysUser.GetCardObject(SysUser.Instance.u_deck_lesson[lessonUnitNumber].card_no_4.Value).card_id).chara_id).cueSheetAcbDownloadPath);
		download(SysSound.GetInGameVoice(SysMaster.GetCardObject(SysUser.GetCardObject(SysUser.Instance.u_deck_lesson[lessonUnitNumber].card_no_4.Value).card_id).chara_id).cueSheetAwbDownloadPath);
		download(SysSound.GetInGameVoice(SysMaster.GetCardObject(SysUser.GetCardObject(SysUser.Instance.u_deck_lesson[lessonUnitNumber].card_no_5.Value).card_id).chara_id).cueSheetAcbDownloadPath);
		download(SysSound.GetInGameVoice(SysMaster.GetCardObject(SysUser.GetCardObject(SysUser.Instance.u_deck_lesson[lessonUnitNumber].card_no_5.Value).card_id).chara_id).cueSheetAwbDownloadPath);

		//通常用の背景の取得
		download("Img/StoryBg01/StoryBg01_028_01.png");
		download("Img/Item01/Item01_001.png");

		//カードリソースの取得
		download("Prefab/UI/CardIcon/CardIcon.prefab");


		//UIリソースダウンロード
		download("Prefab/UI/LessonMain/LessonMain.prefab");
		download("Prefab/UI/LessonMain/LessonMain_Result.prefab");
		download("Prefab/UI/LessonMain/LessonMain_TapArea.prefab");
		//演出リソース
		download("Prefab/UI/LessonMain/LessonMain_EvCutin.prefab");
		download("Prefab/UI/LessonMain/LessonMain_EtudeCutin.prefab");
		download("Prefab/UI/LessonMain/LessonMain_OutingCutin.prefab");
		download("Prefab/UI/LessonMain/LessonMain_Rival.prefab");
		download("Prefab/UI/LessonMain/LessonMain_CampResult.prefab");

		//3Dリソースダウンロード
		download("Prefab/3D/LessonMain/Lesson_Bg.prefab");
		download("Prefab/3D/LessonMain/Lesson_Chr.prefab");

		download("Prefab/UI/Dialog/TouchScreen.prefab");

		//タップエフェクト
		download("Prefab/Effect/LessonMain/Eff_Tension.prefab");

		//Dialog用リソースダウンロード（メニュー本体とログ用）
		download("Prefab/UI/LessonMain/DialogContM_Menu.prefab");
		download("Prefab/UI/LessonMain/DialogContL_Log_Item.prefab");
		//ミッション情報ダイアログ用リソースの取得
		download("Prefab/UI/LessonUnitSel/DialogContL_MissionInfo.prefab");

		//レッスンメインデータ
		download("ScriptableObject/Lesson/LessonMain.asset");
		//落書きデータ
		download("ScriptableObject/Lesson/LessonGraffiti.asset");

		//ランクアップ演出
		SysDownload.CreateRankUp(TagName);
		SysDownload.CreateDialogResult_Petit(TagName);

		// Runs the helper's iterator step by step and passes on each yielded value, so the caller
		// waits on the background download as part of this coroutine.
		var m_downloadPreBg = m_appPreGBg.DownloadLessonBg(programId, TagName);
		while (m_downloadPreBg.MoveNext()) {
			yield return m_downloadPreBg.Current;
		}
		yield return null;
	}
	/// <summary>
	/// Wraps AppResourceManager.Download so every path in this class is registered under TagName.
	/// </summary>
	void download(string path) {
		AppResourceManager.Download(path, TagName);
	}

	//リソースアンロード(AppTagManagerのリリース以外)
	public void UnloadResource() {
		// Releases every resource tagged with TagName, then the rank-up resources, then the same
		// eight string categories that Init loads.
		AppTagManager.ReleaseTags(TagName);
		//ランクアップ演出
		SysDownload.UnloadCreateRankUp();
		SysString.UnloadCategory(FixedStringAppCategory.ID.LessonMain);
		SysString.UnloadCategory(FixedStringAppCategory.ID.D_Lesson);
		SysString.UnloadCategory(FixedStringAppCategory.ID.D_Mission);
		SysString.UnloadCategory(FixedStringAppCategory.ID.LessonUnitSel);
		SysString.UnloadCategory(FixedStringAppCategory.ID.D_Rival);
		SysString.UnloadCategory(FixedStringAppCategory.ID.D_RivalText);
		SysString.UnloadCategory(FixedStringAppCategory.ID.D_Event);
		SysString.UnloadCategory(FixedStringAppCategory.ID.Event);
	}

	/// <summary>
	/// Loads the string categories first, because the character and card names built further down
	/// are read through SysString. It then creates the instances, sets up the partner and unit
	/// data, and finally waits for graffiti downloads.
	/// </summary>
	public IEnumerator Init() {
		//メニュー背景を非表示
		MonoSingleton<StaticMenu>.Instance.BgOff();

		// The categories load one at a time. Each loop polls once per frame and does not start the
		// next category until the current one reports loaded.
		PrideRia.FixedStringManager.Instance.LoadCategoryAsync(FixedStringAppCategory.ID.LessonMain);
		while(!PrideRia.FixedStringManager.Instance.IsLoaded(FixedStringAppCategory.ID.LessonMain))	{
			yield return null;
		}
		//ダイアログ用のカテゴリも読み込み
		PrideRia.FixedStringManager.Instance.LoadCategoryAsync(FixedStringAppCategory.ID.D_Lesson);
		while (!PrideRia.FixedStringManager.Instance.IsLoaded(FixedStringAppCategory.ID.D_Lesson)) {
			yield return null;
		}
		//ミッションダイアログ用カテゴリの取得
		PrideRia.FixedStringManager.Instance.LoadCategoryAsync(FixedStringAppCategory.ID.D_Mission);
		while (!PrideRia.FixedStringManager.Instance.IsLoaded(FixedStringAppCategory.ID.D_Mission)) {
			yield return null;
		}
		PrideRia.FixedStringManager.Instance.LoadCategoryAsync(FixedStringAppCategory.ID.LessonUnitSel);
		while (!PrideRia.FixedStringManager.Instance.IsLoaded(FixedStringAppCategory.ID.LessonUnitSel)) {
			yield return null;
		}
		//ダイアログ用のカテゴリも読み込み
		PrideRia.FixedStringManager.Instance.LoadCategoryAsync(FixedStringAppCategory.ID.D_Rival);
		while (!PrideRia.FixedStringManager.Instance.IsLoaded(FixedStringAppCategory.ID.D_Rival)) {
			yield return null;
		}
		//ダイアログ用のカテゴリも読み込み
		PrideRia.FixedStringManager.Instance.LoadCategoryAsync(FixedStringAppCategory.ID.D_RivalText);
		while (!PrideRia.FixedStringManager.Instance.IsLoaded(FixedStringAppCategory.ID.D_RivalText)) {
			yield return null;
		}
		//ダイアログ用のカテゴリも読み込み
		PrideRia.FixedStringManager.Instance.LoadCategoryAsync(FixedStringAppCategory.ID.D_Event);
		while (!PrideRia.FixedStringManager.Instance.IsLoaded(FixedStringAppCategory.ID.D_Event)) {
			yield return null;
		}
		PrideRia.FixedStringManager.Instance.LoadCategoryAsync(FixedStringAppCategory.ID.Event);
		while (!PrideRia.FixedStringManager.Instance.IsLoaded(FixedStringAppCategory.ID.Event)) {
			yield return null;
		}

		// These local path strings have the same names as the properties, which is why the
		// assignments below use this. to reach the properties.
		string lessonMain = "Prefab/UI/LessonMain/LessonMain";
		string lessonResult = "Prefab/UI/LessonMain/LessonMain_Result";
		string tapArea = "Prefab/UI/LessonMain/LessonMain_TapArea";
		string lessonChr = "Prefab/3D/LessonMain/Lesson_Chr";
		string touchScreen = "Prefab/UI/Dialog/TouchScreen";
		string lessonMainEvCutin = "Prefab/UI/LessonMain/LessonMain_EvCutin";
		string lessonMainEtudeCutin = "Prefab/UI/LessonMain/LessonMain_EtudeCutin";
		string lessonMainOutingCutin = "Prefab/UI/LessonMain/LessonMain_OutingCutin";
		string lessonMainRival = "Prefab/UI/LessonMain/LessonMain_Rival";

		//演出用の背景の取得
		Sys.ProgramType type = GetProgramType();
		// An outing lesson creates its prep background from the spot's spot_id and skips it
		// entirely if no spot record exists. Every other type uses the overload that takes only
		// the tag.
		if(type == Sys.ProgramType.EventOuting) {
			var lessonSpot = SysMaster.GetProgramLessonSpotObject(programId, lessonId);
			if (lessonSpot != null) {
				m_appPreGBg.CreateInstancePrepBg(lessonSpot.spot_id, TagName);
			}
		}
		else {
			m_appPreGBg.CreateInstancePrepBg(TagName);
		}

		// The UI prefabs go to the Main layer, the character model to D3D, and the touch screen to
		// Fore.
		this.lessonMain = AppUIManager.CreateInstance(lessonMain, App.UI.Main, TagName);
		this.lessonResult = AppUIManager.CreateInstance(lessonResult, App.UI.Main, TagName);
		this.tapArea = AppUIManager.CreateInstance(tapArea, App.UI.Main, TagName);
		this.lessonChr = AppUIManager.CreateInstance(lessonChr, App.UI.D3D, TagName);
		this.touchScreen = AppUIManager.CreateInstance(touchScreen, App.UI.Fore, TagName);
		//演出追加
		MProgramObject programObject = SysMaster.GetProgramObject(programId);

		//ファン投票、投票ドラフトの場合
		switch(programObject.program_type) {
			case (int)Sys.ProgramType.Event:
			case (int)Sys.ProgramType.EventCamp:
			case (int)Sys.ProgramType.EventVote:
			case (int)Sys.ProgramType.EventSeason:
				//イベント演出
				this.lessonMainEvCutin = AppUIManager.CreateInstance(lessonMainEvCutin, App.UI.Main, TagName);
				break;
			case (int)Sys.ProgramType.Etude:
				//上級演出
				this.lessonMainEtudeCutin = AppUIManager.CreateInstance(lessonMainEtudeCutin, App.UI.Main, TagName);
				this.lessonMainRival = AppUIManager.CreateInstance(lessonMainRival, App.UI.Main, TagName);
				break;
			case (int)Sys.ProgramType.EventOuting:
				//おでかけ演出
				this.lessonMainOutingCutin = AppUIManager.CreateInstance(lessonMainOutingCutin, App.UI.Main, TagName);
				break;
		}

		//レッスン継続からの処理(再開)の場合
		if (lessonReturnFlag) {
			//音楽を再生
			var info = SysSound.GetBasicBgm();
			AppCueSheet cs = MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(info.cueSheetName, false, info.cueSheetPath);
			//フェードを入れる
			cs.setFadeOutTime(1.0f);
			cs.playBgm("4", null);
		}
		// Everything inside this block is skipped if argDataList is null. In that case the mission
		// flags, cue sheets and both sprite lists are left unset.
		_argDataSet = AppResourceManager.Load<LessonMainDataScriptableObject>("ScriptableObject/Lesson/LessonMain.asset",TagName);
		if (_argDataSet.argDataList != null) {
			//ユーザ情報を持っておく
			userUnitLessonData = SysUser.Instance.u_deck_lesson;
			mission01ClearFlag = userProgramLessonObject.mission1_clear_flag;
			mission02ClearFlag = userProgramLessonObject.mission2_clear_flag;
			mission03ClearFlag = userProgramLessonObject.mission3_clear_flag;

			//SEシートを指定
			SysSound.CueSheetInfo lessonSe = SysSound.GetLessonSe();
			// Registers the lesson and result SE sheets with the cue sheet manager. The returned
			// sheets are kept in public fields for later playback.
			lessonSeCueSheet = MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(lessonSe.cueSheetName, false, lessonSe.cueSheetPath);

			//結果画面SE
			SysSound.CueSheetInfo resultSe = SysSound.GeResultSe();
			lessonResultCueSheet = MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(resultSe.cueSheetName, false, resultSe.cueSheetPath);



			//パートナーのリストを作成
			List<int> positionNumbers = new List<int>();
			List<int> cardIds = new List<int>();
			List<int> postCardIds = new List<int>();
			List<int> charaIDs = new List<int>();
			List<string> partnerNames = new List<string>();
			List<SysSound.CueSheetInfo> partnerVoiceInfo = new List<SysSound.CueSheetInfo>();
			List<AppCueSheet> partnerCue = new List<AppCueSheet>();
			int charaNumber = 0;
			int charaNumber02 = 0;

			//プログラムタイプ別で処理を分ける
			//マスター情報取得
			if (masterProgramLessonObject.pre_filename1 != null) {
				positionNumbers.Add(0);
				cardIds.Add(masterProgramLessonObject.pre_filename1.Value);
				postCardIds.Add(masterProgramLessonObject.post_filename1.Value);
				int partnerNumber = cardIds.Count - 1;
				charaNumber = cardIds[partnerNumber] % 100;
				charaIDs.Add(charaNumber);
				partnerNames.Add(SysString.GetD_FirstName(SysMaster.GetCharaObject(charaNumber).chara_first_name_id));
				partnerVoiceInfo.Add(SysSound.GetInGameVoice(charaNumber));
				partnerCue.Add(MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(partnerVoiceInfo[partnerNumber].cueSheetName, false, partnerVoiceInfo[partnerNumber].cueSheetPath));
			}

			switch (GetProgramType()) {
				case Sys.ProgramType.EventCamp:
					// The second partner of camp and vote gets position 10. Camp resolves the
					// character through the event's training card, while vote uses pre_filename2
					// modulo 100.
					positionNumbers.Add(10);
					charaNumber = SysMaster.GetCharaObjectFromCardID(SysMaster.GetEventObject(programId).training_card_id.Value).chara_id;
					charaIDs.Add(charaNumber);
					partnerNames.Add(SysString.GetD_FirstName(SysMaster.GetCharaObject(charaNumber).chara_first_name_id));
					partnerVoiceInfo.Add(SysSound.GetInGameVoice(charaNumber));
					string camName = partnerVoiceInfo[partnerVoiceInfo.Count - 1].cueSheetName;
					string camPath = partnerVoiceInfo[partnerVoiceInfo.Count - 1].cueSheetPath;
					partnerCue.Add(MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(camName, false, camPath));
					break;
				case Sys.ProgramType.EventVote:
					positionNumbers.Add(10);
					cardIds.Add(masterProgramLessonObject.pre_filename2.Value);
					postCardIds.Add(masterProgramLessonObject.post_filename2.Value);
					int partnerNumber2 = cardIds.Count - 1;
					charaNumber = cardIds[partnerNumber2] % 100;
					charaIDs.Add(charaNumber);
					partnerNames.Add(SysString.GetD_FirstName(SysMaster.GetCharaObject(charaNumber).chara_first_name_id));
					partnerVoiceInfo.Add(SysSound.GetInGameVoice(charaNumber));
					string voName = partnerVoiceInfo[partnerVoiceInfo.Count - 1].cueSheetName;
					string voPath = partnerVoiceInfo[partnerVoiceInfo.Count - 1].cueSheetPath;
					partnerCue.Add(MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(voName, false, voPath));
					break;
				case Sys.ProgramType.EventOuting:
					MProgramLessonSpotObject hintSpotObject = SysMaster.GetProgramLessonSpotObject(programId, lessonId);
					if (hintSpotObject != null) {
						if (hintSpotObject.partner_ids != null) {
							for (int i = 0, max = hintSpotObject.partner_ids.Length; i < max; ++i) {
								if (hintSpotObject.partner_ids[i].position_no != null) {
									// Outing partners use their own position_no from the spot
									// data. Entries without one are skipped, as they were in
									// DownloadResource.
									positionNumbers.Add(hintSpotObject.partner_ids[i].position_no.Value);
									cardIds.Add(hintSpotObject.partner_ids[i].pre_filename);
									postCardIds.Add(hintSpotObject.partner_ids[i].post_filename);
									int partnerNumbero = cardIds.Count - 1;
									charaNumber02 = cardIds[partnerNumbero] % 100;
									charaIDs.Add(charaNumber02);
									partnerNames.Add(SysString.GetD_FirstName(SysMaster.GetCharaObject(charaNumber02).chara_first_name_id));
									partnerVoiceInfo.Add(SysSound.GetInGameVoice(charaNumber02));
									string ouName = partnerVoiceInfo[partnerVoiceInfo.Count - 1].cueSheetName;
									string ouPath = partnerVoiceInfo[partnerVoiceInfo.Count - 1].cueSheetPath;
									partnerCue.Add(MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(ouName, false, ouPath));
								}
							}
						}
					}
					break;
			}

			//パートナー部分
			for (int i = 0, max = charaIDs.Count; i < max; ++i) {
				//ScriptableObjectから取得する
				for (int j = 0; j < _argDataSet.argDataList.Count; j++) {
					// Every argDataList entry whose chrID matches adds one item, so a duplicated
					// chrID produces duplicate items, and a character with no match produces none.
					// Indices in partnerSpriteDecalList therefore need not line up with charaIDs.
					if (charaIDs[i] == _argDataSet.argDataList[j].chrID) {
						partnerSpriteDecal createItem = new partnerSpriteDecal();
						if (partnerSpriteDecalList == null) {
							partnerSpriteDecalList = new List<partnerSpriteDecal>();
						}
						// Gathers the thirteen slide-in message fields of the matched entry into
						// one array, in order from 01 to 13.
						string[] slideInMessageList = new string[] { _argDataSet.argDataList[j].SlideInMessage01, _argDataSet.argDataList[j].SlideInMessage02, _argDataSet.argDataList[j].SlideInMessage03, _argDataSet.argDataList[j].SlideInMessage04, _argDataSet.argDataList[j].SlideInMessage05, _argDataSet.argDataList[j].SlideInMessage06,
					_argDataSet.argDataList[j].SlideInMessage07, _argDataSet.argDataList[j].SlideInMessage08, _argDataSet.argDataList[j].SlideInMessage09, _argDataSet.argDataList[j].SlideInMessage10, _argDataSet.argDataList[j].SlideInMessage11, _argDataSet.argDataList[j].SlideInMessage12, _argDataSet.argDataList[j].SlideInMessage13 };
						createItem.positionNumber = positionNumbers[i];
						createItem.chrName = partnerNames[i];
						createItem.slideInWord = slideInMessageList;
						createItem.LessonStartWord = _argDataSet.argDataList[j].LessonStartWord;
						createItem.LessonEndWord = _argDataSet.argDataList[j].LessonEndWord;
						createItem.charaVoice = partnerVoiceInfo[i];
						createItem.appCueSheet = partnerCue[i];
						//プログラムタイプ
						switch (GetProgramType()) {
							case Sys.ProgramType.EventCamp:
								if (i == 0) {
									createItem.texture = AppResourceManager.Load<Texture>(SysPath.GetCard20(masterProgramLessonObject.pre_filename1.Value, masterProgramLessonObject.post_filename1.Value), TagName);
								}
								else {
									createItem.texture = AppResourceManager.Load<Texture>(SysPath.GetCard20(SysMaster.GetEventObject(programId).training_card_id.Value), TagName);
								}
								break;
							case Sys.ProgramType.EventVote:
								if (i == 0) {
									createItem.texture = AppResourceManager.Load<Texture>(SysPath.GetCard20(masterProgramLessonObject.pre_filename1.Value, masterProgramLessonObject.post_filename1.Value), TagName);
								}
								else {
									createItem.texture = AppResourceManager.Load<Texture>(SysPath.GetCard20(cardIds[i], postCardIds[i]), TagName);
								}
								break;
							case Sys.ProgramType.EventOuting:
								createItem.texture = AppResourceManager.Load<Texture>(SysPath.GetCard20(cardIds[i], postCardIds[i]), TagName);
								break;
							default:
								if (i == 0) {
									createItem.texture = AppResourceManager.Load<Texture>(SysPath.GetCard20(masterProgramLessonObject.pre_filename1.Value, masterProgramLessonObject.post_filename1.Value), TagName);
								}
								break;
						}
						// Every partner item gets the same value, the learning field of the user
						// lesson record.
						createItem.crosenessValue = userProgramLessonObject.learning;
						partnerSpriteDecalList.Add(createItem);
					}
				}
			}

			//ユニットリスト作成
			int[] dispCharaNumbers = { 1, 2, 3, 4, 5 };
			int[] unitCharaIDs = {
				SysMaster.GetCardObject(SysUser.GetCardObject(SysUser.Instance.u_deck_lesson[lessonUnitNumber].card_no_1.Value).card_id).chara_id,
				SysMaster.GetCardObject(SysUser.GetCardObject(SysUser.Instance.u_deck_lesson[lessonUnitNumber].card_no_2.Value).card_id).chara_id,
				SysMaster.GetCardObject(SysUser.GetCardObject(SysUser.Instance.u_deck_lesson[lessonUnitNumber].card_no_3.Value).card_id).chara_id,
				SysMaster.GetCardObject(SysUser.GetCardObject(SysUser.Instance.u_deck_lesson[lessonUnitNumber].card_no_4.Value).card_id).chara_id,
				SysMaster.GetCardObject(SysUser.GetCardObject(SysUser.Instance.u_deck_lesson[lessonUnitNumber].card_no_5.Value).card_id).chara_id,
			};
			int[] unitCardIDs = {
				SysUser.GetCardObject(SysUser.Instance.u_deck_lesson[lessonUnitNumber].card_no_1.Value).card_id,
				SysUser.GetCardObject(SysUser.Instance.u_deck_lesson[lessonUnitNumber].card_no_2.Value).card_id,
				SysUser.GetCardObject(SysUser.Instance.u_deck_lesson[lessonUnitNumber].card_no_3.Value).card_id,
				SysUser.GetCardObject(SysUser.Instance.u_deck_lesson[lessonUnitNumber].card_no_4.Value).card_id,
				SysUser.GetCardObject(SysUser.Instance.u_deck_lesson[lessonUnitNumber].card_no_5.Value).card_id,
			};
			string[] unitCardNames = {
				SysString.GetD_CardName(SysMaster.GetCardObject(SysUser.GetCardObject(SysUser.Instance.u_deck_lesson[lessonUnitNumber].card_no_1.Value).card_id).card_name_id),
				SysString.GetD_CardName(SysMaster.GetCardObject(SysUser.GetCardObject(SysUser.Instance.u_deck_lesson[lessonUnitNumber].card_no_2.Value).card_id).card_name_id),
				SysString.GetD_CardName(SysMaster.GetCardObject(SysUser.GetCardObject(SysUser.Instance.u_deck_lesson[lessonUnitNumber].card_no_3.Value).card_id).card_name_id),
				SysString.GetD_CardName(SysMaster.GetCardObject(SysUser.GetCardObject(SysUser.Instance.u_deck_lesson[lessonUnitNumber].card_no_4.Value).card_id).card_name_id),
				SysString.GetD_CardName(SysMaster.GetCardObject(SysUser.GetCardObject(SysUser.Instance.u_deck_lesson[lessonUnitNumber].card_no_5.Value).card_id).card_name_id),
			};
			string[] unitCharaNames = {
				SysString.GetD_FirstName(SysMaster.GetCharaObject(SysMaster.GetCardObject(SysUser.GetCardObject(SysUser.Instance.u_deck_lesson[lessonUnitNumber].card_no_1.Value).card_id).chara_id).chara_first_name_id),
				SysString.GetD_FirstName(SysMaster.GetCharaObject(SysMaster.GetCardObject(SysUser.GetCardObject(SysUser.Instance.u_deck_lesson[lessonUnitNumber].card_no_2.Value).card_id).chara_id).chara_first_name_id),
				SysString.GetD_FirstName(SysMaster.GetCharaObject(SysMaster.GetCardObject(SysUser.GetCardObject(SysUser.Instance.u_deck_lesson[lessonUnitNumber].card_no_3.Value).card_id).chara_id).chara_first_name_id),
				SysString.GetD_FirstName(SysMaster.GetCharaObject(SysMaster.GetCardObject(SysUser.GetCardObject(SysUser.Instance.u_deck_lesson[lessonUnitNumber].card_no_4.Value).card_id).chara_id).chara_first_name_id),
				SysString.GetD_FirstName(SysMaster.GetCharaObject(SysMaster.GetCardObject(SysUser.GetCardObject(SysUser.Instance.u_deck_lesson[lessonUnitNumber].card_no_5.Value).card_id).chara_id).chara_first_name_id),
			};
			int[] unitCharaLv = {
				SysUser.GetCardObject(SysUser.Instance.u_deck_lesson[lessonUnitNumber].card_no_1.Value).card_level,
				SysUser.GetCardObject(SysUser.Instance.u_deck_lesson[lessonUnitNumber].card_no_2.Value).card_level,
				SysUser.GetCardObject(SysUser.Instance.u_deck_lesson[lessonUnitNumber].card_no_3.Value).card_level,
				SysUser.GetCardObject(SysUser.Instance.u_deck_lesson[lessonUnitNumber].card_no_4.Value).card_level,
				SysUser.GetCardObject(SysUser.Instance.u_deck_lesson[lessonUnitNumber].card_no_5.Value).card_level,
			};
			uint[] unitCharaExp = {
				SysUser.GetCardObject(SysUser.Instance.u_deck_lesson[lessonUnitNumber].card_no_1.Value).card_exp,
				SysUser.GetCardObject(SysUser.Instance.u_deck_lesson[lessonUnitNumber].card_no_2.Value).card_exp,
				SysUser.GetCardObject(SysUser.Instance.u_deck_lesson[lessonUnitNumber].card_no_3.Value).card_exp,
				SysUser.GetCardObject(SysUser.Instance.u_deck_lesson[lessonUnitNumber].card_no_4.Value).card_exp,
				SysUser.GetCardObject(SysUser.Instance.u_deck_lesson[lessonUnitNumber].card_no_5.Value).card_exp,
			};
			// Intimacy is looked up by the user's card number, not by the master card id used in
			// the other arrays.
			int[] unitCharaCrosen = {
				SysUser.GetIntimacy(SysUser.Instance.u_deck_lesson[lessonUnitNumber].card_no_1.Value),
				SysUser.GetIntimacy(SysUser.Instance.u_deck_lesson[lessonUnitNumber].card_no_2.Value),
				SysUser.GetIntimacy(SysUser.Instance.u_deck_lesson[lessonUnitNumber].card_no_3.Value),
				SysUser.GetIntimacy(SysUser.Instance.u_deck_lesson[lessonUnitNumber].card_no_4.Value),
				SysUser.GetIntimacy(SysUser.Instance.u_deck_lesson[lessonUnitNumber].card_no_5.Value),
			};
			//ボイスIDを入手する
			SysSound.CueSheetInfo[] voiceInfo = {
				SysSound.GetInGameVoice(SysMaster.GetCardObject(SysUser.GetCardObject(SysUser.Instance.u_deck_lesson[lessonUnitNumber].card_no_1.Value).card_id).chara_id),
				SysSound.GetInGameVoice(SysMaster.GetCardObject(SysUser.GetCardObject(SysUser.Instance.u_deck_lesson[lessonUnitNumber].card_no_2.Value).card_id).chara_id),
				SysSound.GetInGameVoice(SysMaster.GetCardObject(SysUser.GetCardObject(SysUser.Instance.u_deck_lesson[lessonUnitNumber].card_no_3.Value).card_id).chara_id),
				SysSound.GetInGameVoice(SysMaster.GetCardObject(SysUser.GetCardObject(SysUser.Instance.u_deck_lesson[lessonUnitNumber].card_no_4.Value).card_id).chara_id),
				SysSound.GetInGameVoice(SysMaster.GetCardObject(SysUser.GetCardObject(SysUser.Instance.u_deck_lesson[lessonUnitNumber].card_no_5.Value).card_id).chara_id),
			};

			// One cue sheet is registered per deck voice, in slot order, so unitCue[i] pairs with
			// voiceInfo[i].
			AppCueSheet[] unitCue = {
				MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(voiceInfo[0].cueSheetName, false, voiceInfo[0].cueSheetPath),
				MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(voiceInfo[1].cueSheetName, false, voiceInfo[1].cueSheetPath),
				MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(voiceInfo[2].cueSheetName, false, voiceInfo[2].cueSheetPath),
				MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(voiceInfo[3].cueSheetName, false, voiceInfo[3].cueSheetPath),
				MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(voiceInfo[4].cueSheetName, false, voiceInfo[4].cueSheetPath),
			};
			//ユニット部分
			for (int i = 0, max = unitCharaIDs.Length; i < max; ++i) {
				//ScriptableObjectから取得する
				for (int j = 0; j < _argDataSet.argDataList.Count; j++) {
					// Matching works as in the partner loop: each matching chrID entry adds one
					// item, and a deck character with no entry adds nothing.
					if (unitCharaIDs[i] == _argDataSet.argDataList[j].chrID) {
						unitChrSpriteDecal createItem = new unitChrSpriteDecal();
						if (unitChrSpriteDecalList == null) {
							unitChrSpriteDecalList = new List<unitChrSpriteDecal>();
						}

						string[] slideInMessageList = new string[] { _argDataSet.argDataList[j].SlideInMessage01, _argDataSet.argDataList[j].SlideInMessage02, _argDataSet.argDataList[j].SlideInMessage03, _argDataSet.argDataList[j].SlideInMessage04, _argDataSet.argDataList[j].SlideInMessage05, _argDataSet.argDataList[j].SlideInMessage06,
					_argDataSet.argDataList[j].SlideInMessage07, _argDataSet.argDataList[j].SlideInMessage08, _argDataSet.argDataList[j].SlideInMessage09, _argDataSet.argDataList[j].SlideInMessage10, _argDataSet.argDataList[j].SlideInMessage11, _argDataSet.argDataList[j].SlideInMessage12, _argDataSet.argDataList[j].SlideInMessage13 };
						// The position comes from dispCharaNumbers, so slot 0 shows at position 1
						// and slot 4 at position 5.
						createItem.positionNumber = dispCharaNumbers[i];
						createItem.cardID = unitCardIDs[i];
						createItem.chrByName = unitCardNames[i];
						createItem.chrName = unitCharaNames[i];
						createItem.chrLevel = unitCharaLv[i];
						createItem.chrExp = unitCharaExp[i];
						createItem.slideInWord = slideInMessageList;
						createItem.LessonStartWord = _argDataSet.argDataList[j].LessonStartWord;
						createItem.LessonEndWord = _argDataSet.argDataList[j].LessonEndWord;
						// The texture is loaded from the card id alone, using the same Card20 path
						// that DownloadResource queued for this card.
						createItem.texture = AppResourceManager.Load<Texture>(SysPath.GetCard20(unitCardIDs[i]), TagName);
						createItem.crosenessValue = unitCharaCrosen[i];
						createItem.charaVoice = voiceInfo[i];
						createItem.appCueSheet = unitCue[i];
						unitChrSpriteDecalList.Add(createItem);
					}
				}
			}
		}

		//落書きを全て格納する
		yield return StartCoroutine(graffitiResorceDownload());

		// This line is reached only after graffitiResorceDownload has finished, because the
		// coroutine started above is yielded on.
		yield return null;
	}

	
	//演出で使うパートナー用の構造体
	public class partnerSpriteDecal {
		/// <summary>
		/// Position 0 is the master partner, 10 is the second partner in camp or vote, and an
		/// outing partner takes its position_no from the spot data.
		/// </summary>
		public int positionNumber;								//ポジション番号
		public string chrName;										//キャラ名称
		/// <summary>
		/// Holds the user lesson record's learning value, which is the same for every partner.
		/// </summary>
		public int crosenessValue;								//親密度
		public string[] slideInWord;          //演出用スライドインメッセージ
		public string LessonStartWord;						//レッスンスタートワード
		public string LessonEndWord;							//レッスン終了ワード
		public Texture texture;                         //カードテクスチャー
		public SysSound.CueSheetInfo charaVoice;	//ボイス情報
		public AppCueSheet appCueSheet;					//キューシート
	}
	//ユニットの演出用構造体
	public class unitChrSpriteDecal {
		/// <summary>
		/// Holds a deck slot position from 1 to 5, and crosenessValue holds that card's intimacy
		/// from SysUser.GetIntimacy.
		/// </summary>
		public int positionNumber;								//ポジション番号
		public int cardID;										//カードID
		public string chrByName;								//ここでのカード名称
		public string chrName;									//キャラ名称
		public int chrLevel;											//レベル
		public uint chrExp;										//経験値
		public int crosenessValue;								//親密度
		public string[] slideInWord;          //演出用スライドインメッセージ
		public string LessonStartWord;						//レッスンスタートワード
		public string LessonEndWord;							//レッスン終了ワード
		public Texture texture;                         //カードテクスチャー
		public SysSound.CueSheetInfo charaVoice;	//ボイス情報
		public AppCueSheet appCueSheet;					//キューシート
	}


	/// <summary>
	/// Has an empty body.
	/// </summary>
	public void UpdateStart() {
	}

	/// <summary>
	/// Looks up the program master record on each call and casts its integer program_type to the
	/// enum.
	/// </summary>
	public Sys.ProgramType GetProgramType() {
		return (Sys.ProgramType)SysMaster.GetProgramObject(programId).program_type;
	}

	//落書きリソースのダウンロード
	IEnumerator graffitiResorceDownload() {
		// Loads the graffiti list, which DownloadResource queued as LessonGraffiti.asset. A null
		// argDataList queues nothing but still waits for downloads below.
		LessonGraffitiDataScriptableObject argDataSet = AppResourceManager.Load<LessonGraffitiDataScriptableObject>("ScriptableObject/Lesson/LessonGraffiti.asset", TagName);
		if (argDataSet.argDataList != null) {
			for (int i = 0; i < argDataSet.argDataList.Count; i++) {
				// Entries whose startTime is not yet reached are skipped. An entry whose start
				// equals AppUser.Date is included.
				if (AppUser.Date >= System.DateTime.Parse(argDataSet.argDataList[i].startTime)) {
					// The resource id is padded to at least two digits, so id 7 gives
					// Graffiti_07.png and id 123 gives Graffiti_123.png. The id is also appended
					// to GraffitiList, which is never cleared here.
					string path = string.Format("Img/Graffiti/Graffiti_{0:00}.png", argDataSet.argDataList[i].resourceID);
					AppResourceManager.Download(path, TagName);
					GraffitiList.Add(argDataSet.argDataList[i].resourceID);
				}
			}
		}
		// Waits, one frame per check, while AppResourceManager.IsDownload reports true. That flag
		// is not specific to the graffiti files just queued.
		while (AppResourceManager.IsDownload) {
			yield return 0;
		}
		yield return null;
	}
}
