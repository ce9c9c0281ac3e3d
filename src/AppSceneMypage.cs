/*
 * Builds the my page in phases: DownloadResource requests the assets under TagName, Init waits on
 * string tables and blog data and then creates the main prefab, and UnloadResource releases the
 * tag and the string categories. DownloadResource has to come before Init, because it fills
 * favoriteUnitArray and creates subManager, and both are read later. GetBlogOpenType decides once
 * whether and how the newest blog is shown, using master data and user progress, and caches that
 * answer for the download, load and display steps. ParamSceneNext turns a type and param pair into
 * a scene change, and BannerDownloadBase reaches it for banner taps.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Comm.Api;
using Comm.Core.Api.GenericObjects.Master;
using Comm.Core.Api.GenericObjects.User;
using Comm.Core.Api.GenericObjects.User.UMypageAnnounce;
using System.IO;
using PrideRia;

/// <summary>
/// マイページ
/// </summary>
public class AppSceneMypage : AppScene<AppSceneMypage>, IAppScene
{
    /// <summary>
    /// Tag that groups every download and prefab instance of this scene, so UnloadResource can
    /// release them together through AppTagManager.ReleaseTags.
    /// </summary>
    public const string TagName = "Mypage";
	public const string MypageMain_SelectCharaNumber = "MypageMain_SelectCharaNumber";
	/// <summary>
	/// Save-data key for the id of the last blog marked read. GetBlogOpenType compares the newest
	/// blog_id with it and defaults to 0 when nothing is saved, so any positive blog_id counts as
	/// new.
	/// </summary>
	public const string MypageMain_SAVEDATA_BLODID = "MypageMain_SAVEDATA_BLODID";
	/// <summary>
	/// Set in Init from the instantiated Mypage prefab and used by UpdateStart, so it stays null
	/// until Init has run.
	/// </summary>
	private MypageMain m_mypageMain;

	public TutorialSubManager subManager;

	private MypageMainDataScriptableObject _argDataSet;

	public GameObject	footer { get; private set; }

	// 選択中のキャラナンバー
	public int selectCharaNumber = 1;

	// 最新ブログのメインストーリー話数
	public string readBlogMainStoryActEpisodeId = string.Empty;

	/// <summary>
	/// Result of GetBlogOpenType. None means not yet computed and is never returned. NewOpen and
	/// ReadedOpen come from comparing the newest blog_id with the saved one. ReadMainStory and
	/// ClearMissionRookie mark a blog whose story episode is unread or whose rookie reward is not
	/// yet received. Close means no blog is shown.
	/// </summary>
	public enum BlogOpenType{
		None,
		NewOpen,
		ReadedOpen,
		ReadMainStory,
		ClearMissionRookie,
		Close,
	}
	// 更新処理が終わっているかの確認フラグ
	private bool _downloadWaitFlag = true;

	#region mypage voice
	public List<AppCueSheet> appCueSheetList = new List<AppCueSheet>();

	private List<int> m_charaIdList = new List<int>();

	private List<List<int>> m_mypageCueNameList = new List<List<int>>();
	private List<List<string>> m_mypageVoiceTextList = new List<List<string>>();

	private List<List<string>> m_mypagePriorityVoiceTextList = new List<List<string>>();
	private List<List<int>> m_mypagePriorityCueNameList = new List<List<int>>();
	#endregion mypage voice	

	#region Banner
	/// <summary>
	/// Fallback banner image, requested in DownloadResource together with the banner item prefab.
	/// </summary>
	public const string BANNER_DEFAULT_PATH = "Img/Banner01/Banner01_00_000.png";
	public const string BANNER_ITEM_PATH = "Prefab/UI/Mypage/Mypage_Banner_Item.prefab";
	#endregion Banner

	#region Blog
	/// <summary>
	/// Formatted with blog_id padded to three digits, so blog_id 7 gives MypageBlog_007.asset. The
	/// image and icon paths below are padded the same way.
	/// </summary>
	public const string BLOG_ASSET_PATH = "ScriptableObject/Mypage/Blog/MypageBlog_{0:000}.asset";
	public const string BLOG_PREFAB_PATH = "Prefab/UI/Dialog/Blog.prefab";
	public const string BLOG_ITEM_TITLE_PATH = "Prefab/UI/Dialog/Blog_Item_Title.prefab";
	public const string BLOG_ITEM_TEXT_PATH = "Prefab/UI/Dialog/Blog_Item_Text.prefab";
	public const string BLOG_ITEM_IMG_PATH = "Prefab/UI/Dialog/Blog_Item_Img.prefab";
	public const string BLOG_ZOOM_PATH = "Prefab/UI/Dialog/Blog_Zoom.prefab";
	/// <summary>
	/// Loaded once for the newest blog by mypageBlogAssetLoad. Its argDataList decides which blog
	/// images are downloaded.
	/// </summary>
	public MypageBlogDataScriptableObject blogScriptableObject;
	public const string BLOG_IMG_PATH = "Img/BlogImg/BlogImg_{0:000}.png";  
	public const string BLOG_ICON_PATH = "Img/BlogIcon/BlogIcon_{0:000}.png";

	// ブログのオープンタイプ
	private BlogOpenType m_blogOpenType = BlogOpenType.None;
	#endregion Blog

	#region ScoutLetter
	public const string SCOUTLETTER_PREFAB_PATH = "Prefab/UI/Mypage/DialogContM_ChangeLetter.prefab";
	public const string SCOUTLETTER_ICON_PATH = "Img/Item01/Item01_{0:000}.png";

	// イベント変化の定数
	public enum EventChangeType {
		/// <summary>
		/// Compared with change_type of each u_mypage_announce.change_item entry to decide whether
		/// the scout letter dialog assets are needed.
		/// </summary>
		ScoutLetter = 1
	}
	#endregion ScoutLetter

	#region EventReward
	public const string EVENT_REWARD_PREFAB_PATH = "Prefab/UI/Event/DialogContS_NextReward.prefab";
	#endregion EventReward

	#region BlogType
	//ブログの種別
	private enum BlogType{
		/// <summary>
		/// Matched against blog_type of the master blog row in GetBlogOpenType. A blog_type outside
		/// these four leaves the NewOpen or ReadedOpen result unchanged.
		/// </summary>
		EventNotice = 1,
		EventReflection = 2,
		MainStory = 3,
		Free = 4
	};
	#endregion BlogType

	/// <summary>
	/// AppSceneのAwake
	/// </summary>
	protected override void onAwake()
	{
		// Adds the three manager components. DownloadResource and Init later reach managers of
		// these types through Instance accessors.
		gameObject.AddComponent<MenuTitleAnnounceManager>();
		gameObject.AddComponent<MypageDialogManager>();
		gameObject.AddComponent<MypageVoiceManager>();
		// The review flag is read only after the main tutorial is cleared. When
		// review_tutorial_flag is 1, DownloadResource and Init also run TutorialMainManager's
		// download and init.
		if (SysUser.Instance.main_tutorial_clear_flag != 0) {
			UMypageAnnounceObject _mypageAnnounce = SysUser.Instance.u_mypage_announce;
			if (_mypageAnnounce.review_tutorial_flag == 1) {
				MonoSingleton<AppUser>.Instance.IsReview = true;
			}
		}
	}

	/// <summary>
	/// IAppScene entry callbacks, left empty in this scene.
	/// </summary>
	public void FromNext(AppScreen.ScreenType screen, Dictionary<string, object> args)
	{
	}

	public void FromJump(AppScreen.ScreenType screen)
	{
	}

	public void FromBack(int enumId)
	{
	}

	#region Navigation
	// マイデッキでお気に入りにしてあるカードリスト
	public long?[] favoriteUnitArray;

	/// <summary>
	/// デッキでお気に入りになっているユニットデータ
	/// </summary>
	private long? getDeckFavoriteCardNo(int selectCharaNumber_)
	{
		// Reads favoriteUnitArray, which DownloadResource fills from the first favourite deck, so
		// DownloadResource must have run first. An empty slot yields null.
		long? _deckFavoriteCardNo = null;
		// The index read here is the argument, so the caller's number decides which slot is read.
		if (favoriteUnitArray[selectCharaNumber_] != null)
		{
			_deckFavoriteCardNo = favoriteUnitArray[selectCharaNumber_];
		}
		return _deckFavoriteCardNo;
	}

	/// <summary>
	/// キャラID
	/// 受け取ったキャラナンバーに対してのお気に入りカードデッキを探しています。
	/// </summary>
	/// <param name="selectCharaNumber_">Select chara number.</param>
	/// <returns>The deck favorite chara identifier.</returns>
	public MChara.MCharaObject GetDeckFavoriteCharaObj(int selectCharaNumber_)
	{
		// Looks up the slot's user card number to get a card id, looks that up in master data to
		// get a chara id, and returns that chara row. An empty slot returns null.
		long? favoriteCard = getDeckFavoriteCardNo(selectCharaNumber_);
		if (favoriteCard != null)
        {
			//Uユニットテーブルを検索し、対象ユニットデータを取得する
			int cardId = SysUser.GetCardObject((long)favoriteCard).card_id;
			//Mユニットテーブルを検索し、対象ユニットを見つける
			int chara_id = SysMaster.GetCardObject(cardId).chara_id;
			//Mキャラクターを検索し、対象情報を抜きとる
			return SysMaster.GetCharaObject(chara_id);

		}
		else
		{
			return null;
		}
	}
	/// <summary>
	/// お気に入りカードのカードIDを取得する
	/// </summary>
	/// <returns>The card id.</returns>
	/// <param name="selectCharaNumber_">Select chara number.</param>
	public int GetDeckFavoriteCardId(int selectCharaNumber_)
	{
		//取得できないから取得できなかった場合をチェック
		long? favoriteCard = getDeckFavoriteCardNo(selectCharaNumber_);
		// An empty slot returns 0 instead of a card id, so callers can test for 0.
		if (favoriteCard != null)
		{
			//Uユニットテーブルを検索し、対象ユニットデータを取得する
			return SysUser.GetCardObject((long)favoriteCard).card_id;
		}
		else
		{
			return 0;
		}
	}
	#endregion

	/// <summary>
	/// ルーキー最終ミッションのクリア判別
	/// </summary>
	/// <returns><c>true</c>, if rookie all clear was tasked, <c>false</c> otherwise.</returns>
	public bool TaskRookieAllClear ()
	{
		// True only when the rookie task list exists and task 10 is present with receipt_flag 1.
		// GetBlogOpenType uses this for event-notice blogs.
		if(SysUser.Instance.u_task_rookie != null)
		{
			int CLEARTASK_ROOKIE_ID = 10;
			if(SysUser.GetTaskRookieObject(CLEARTASK_ROOKIE_ID) != null && SysUser.GetTaskRookieObject(CLEARTASK_ROOKIE_ID).receipt_flag == 1)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// パラメータシーン共通化
	/// </summary>
	/// <param name="screenId_">遷移先のスクリーン</param>
	/// <param name="type_">type</param>
	/// <param name="param_">param</param>
	public void ParamSceneNext (UInt64 screenId_, string type_, Action<Action> sceneNextDelegate_, string param_ = null)
	{
		// With no param, type is ignored and screenId_ opens plainly. Otherwise type picks the
		// route, and an unknown type throws here and is logged by the catch.
		if (param_ != null) {
			try
			{
				// The int.Parse calls and the unknown member param throw run inside the actions
				// handed to sceneNextDelegate_. The catch below covers them only if that delegate
				// runs the action before returning.
				switch (type_)
				{
				case "event": // イベント
					// The event route ignores screenId_ and opens the event page for the parsed
					// id.
					sceneNextDelegate_(delegate() { AppSceneEventPage.SceneNext(int.Parse(param_)); });
					break;
				case "scout": // スカウト
					sceneNextDelegate_(delegate() {
                        // Example: type scout with param "12" opens screenId_ with scout_id set to
                        // the integer 12.
                        KeyValuePair<string, object>[] args = new KeyValuePair<string, object>[] {
                            new KeyValuePair<string, object>("scout_id", int.Parse(param_))
                        };
						AppSceneManager.Next(AppScreen.GetScreen (screenId_), args);
					});
					break;
				case "member": // アイドル一覧
					sceneNextDelegate_(delegate() {
						object startScene = null;
						object listType = null;
						KeyValuePair<string, object>[] args = null;
						// The param picks the idol list variant. 1 opens it plain, 2 to 4 set a
						// start scene plus a rarity, affection or attribute list type, and 5 and 6
						// set only a start scene. For example, param 3 starts on the feeling view
						// listed by affection.
						switch (int.Parse(param_))
						{
						case 1: // アイドル一覧
							AppSceneManager.Next(AppScreen.GetScreen(screenId_));
							break;
						case 2: // レア度
							startScene = (int) AppSceneIdolList.StartScene.IdolListRecommend;
							listType = (int) AppSceneIdolList.DialogListType.Rarity;
							args = new KeyValuePair<string, object>[] { 
								new KeyValuePair<string, object>("startScene", startScene), 
								new KeyValuePair<string, object>("listType", listType)
							};
							AppSceneManager.Next(AppScreen.GetScreen (screenId_), args);
							break;
						case 3: // きもち度
							startScene = (int) AppSceneIdolList.StartScene.IdolListFeeling;
							listType = (int) AppSceneIdolList.DialogListType.Affection;
							args = new KeyValuePair<string, object>[] { 
								new KeyValuePair<string, object>("startScene", startScene), 
								new KeyValuePair<string, object>("listType", listType)
							};
							AppSceneManager.Next(AppScreen.GetScreen (screenId_), args);
							break;
						case 4: // 属性
							startScene = (int) AppSceneIdolList.StartScene.IdolListRecommend;
							listType = (int) AppSceneIdolList.DialogListType.Attribute;
							args = new KeyValuePair<string, object>[] { 
								new KeyValuePair<string, object>("startScene", startScene), 
								new KeyValuePair<string, object>("listType", listType)
							};
							AppSceneManager.Next(AppScreen.GetScreen (screenId_), args);
							break;
						case 5: // おすすめ
							startScene = (int) AppSceneIdolList.StartScene.IdolListRecommend;
							args = new KeyValuePair<string, object>[] { 
								new KeyValuePair<string, object>("startScene", startScene)
							};
							AppSceneManager.Next(AppScreen.GetScreen (screenId_), args);
							break;
						case 6: // 新着
							startScene = (int) AppSceneIdolList.StartScene.IdolListComing;
							args = new KeyValuePair<string, object>[] { 
								new KeyValuePair<string, object>("startScene", startScene)
							};
							AppSceneManager.Next(AppScreen.GetScreen (screenId_), args);
							break;
						default:
							throw new Exception("対象のparamがありません");
						}
					});
					break;
				default:
					throw new Exception("typeが設定されていません");
				}
			}
			catch (Exception e) {
				// A failure in the synchronous part only logs a fatal message, and no scene change
				// happens.
				App.LogFatal("paramSceneNext エラー : " + e.Message);
			}
		} else {
			sceneNextDelegate_(delegate() {
				AppSceneManager.Next(AppScreen.GetScreen (screenId_));
			});
		}
	}

	/// <summary>
	/// ユーザーの切り替え時にアップデートが呼ばれる
	/// </summary>
	public void UpdateStart()
	{
		// マイページメインの更新処理
		m_mypageMain.Initialize();
	}

	/// <summary>
	/// マイページの初期読み込み処理
	/// </summary>
	public IEnumerator DownloadResource()
	{
		// Every call below runs without yielding until the single yield at the end, so the
		// downloads started here are not awaited by this coroutine.
		if (MonoSingleton<AppUser>.Instance.IsReview) {
			TutorialMainManager.DownloadResource();
		}

		// チュートリアル系のリソースダウンロードに移行する
		if ( SysUser.Instance.main_tutorial_clear_flag == 0 ) {
			// The main my-page tutorial is prepared before the main tutorial is cleared. After
			// that, a sub tutorial is prepared only when SysRequestTutorial reports one for
			// MyPage. Init checks the same two conditions before calling subManager.Init.
			SysDownload.CreateBirthDay(TagName);
			subManager = new TutorialSubManager(TutorialSubDef.ScreenType.Main_Tutorial_MyPage, TagName);
			subManager.DownloadResource();
		} else if(SysRequestTutorial.IsSub(TutorialSubDef.ScreenType.MyPage)){
			subManager = new TutorialSubManager(TutorialSubDef.ScreenType.MyPage, TagName);
			subManager.DownloadResource();
		}

		// Takes the favourite units of the first entry in u_deck_favorite. Each filled slot gets
		// its card image requested, and empty slots are skipped.
		favoriteUnitArray = SysUser.GetUnitArray(Sys.UnitType.Favorite, SysUser.Instance.u_deck_favorite[0].deck_no);

		for (int i = 0; i < favoriteUnitArray.Length; i++)
		{
			if (favoriteUnitArray[i] != null)
			{
				download(SysPath.GetCard20(SysUser.GetCardObject((long)favoriteUnitArray[i]).card_id));
			}
		}

		// Initialize runs before the final loop, which reads this manager's charaCueSheetInfoDic
		// to request cue sheet files.
		MonoSingleton<MypageVoiceManager>.Instance.Initialize();

		// メニューアナウンス情報の存在チェック（ダウンロード＋データ保存）
		MenuTitleAnnounceManager.Instance.Download(TagName);

		//ユーザーアイテム
		SysDownload.UserItems(TagName);

		SysDownload.CreateDialogResult_Petit(TagName);

		// ダウンロード処理
		download(BANNER_ITEM_PATH);
		download("Prefab/UI/Mypage/Mypage.prefab");
		download("Prefab/UI/Footer/Footer.prefab");
		download("Prefab/3D/Mypage/Mypage_Bg.prefab");
		download("Prefab/Effect/Mypage/Eff_Mypage_Bg.prefab");
		download(BANNER_DEFAULT_PATH);

		// スカウト変化レターの場合
		if (SysUser.Instance.main_tutorial_clear_flag != 0)
        {
			// Announce-driven downloads apply only after the main tutorial is cleared, matching
			// the check in onAwake.
			UMypageAnnounceObject _mypageAnnounce = SysUser.Instance.u_mypage_announce;
            if (_mypageAnnounce == null) { App.Assert ("_mypageAnnounceがnull"); }
            if (_mypageAnnounce.change_item != null)
            {
                // Only the first change item of the scout letter type is handled. Its dialog
                // prefab and the icons for both the original and the changed item are requested,
                // then the loop stops.
                int _changeItemLength = _mypageAnnounce.change_item.Length;
                for (int i = 0; i < _changeItemLength; i++)
                {
                    if (_mypageAnnounce.change_item[i].change_type == (int)EventChangeType.ScoutLetter)
                    {
                        download(SCOUTLETTER_PREFAB_PATH);
                        download(string.Format(SCOUTLETTER_ICON_PATH, _mypageAnnounce.change_item[i].item_id));
                        download(string.Format(SCOUTLETTER_ICON_PATH, _mypageAnnounce.change_item[i].change_item_id));
                        break;
                    }
                }
            }

			// イベント報酬受け取り
			if (_mypageAnnounce.event_reward_receipt_flag == 1)
			{
				// The reward icon needs the user's event training cards. Without that list, only
				// the reward prefab is requested.
				if (SysUser.Instance.u_event_training_card != null) {
					// Keeps the card with the highest event_id among entries with get_flag 1, and
					// a tie keeps the earlier entry. Example: (event 3, card 100, got), (event 5,
					// card 200, not got), (event 4, card 300, got) gives card 300.
					int _eventTrainingCardLength = SysUser.Instance.u_event_training_card.Length;
					int _maxId = 0;
					int _cardId = 0;
					for (int i = 0; i < _eventTrainingCardLength; i++) {
						if(_maxId < SysUser.Instance.u_event_training_card[i].event_id && SysUser.Instance.u_event_training_card[i].get_flag ==1){
							_maxId = SysUser.Instance.u_event_training_card[i].event_id;
							_cardId = SysUser.Instance.u_event_training_card[i].card_id;
						}
					}
					// A card id of 0 means no received card was found, so no icon is requested.
					// The reward prefab is requested either way.
					if (_cardId != 0) {
						string path = SysPath.GetIcon(20, _cardId); 
						download(path);
					}
				}
				download(EVENT_REWARD_PREFAB_PATH);
			}
        }

		// This first call computes and caches the blog state, so the later calls from
		// mypageBlogAssetLoad return the same value.
		BlogOpenType _blogOpenType = GetBlogOpenType();
		if (_blogOpenType != BlogOpenType.Close) 
		{
			download(BLOG_PREFAB_PATH);
			download(BLOG_ITEM_TITLE_PATH);
			download(BLOG_ITEM_TEXT_PATH);
			download(BLOG_ITEM_IMG_PATH);
			download(BLOG_ZOOM_PATH);

			if (SysMaster.Instance.m_blog != null) {
				int _blogLength = SysMaster.Instance.m_blog.Length;
				if (_blogLength > 0) 
				{
					// Only the newest master blog, the last array element, is used. Its asset and
					// the icon for its chara_id are requested, and mypageBlogAssetLoad later loads
					// that same asset.
					MBlog.MBlogObject _blog = SysMaster.Instance.m_blog[_blogLength-1];
					string _ScriptableObject = string.Format (BLOG_ASSET_PATH, _blog.blog_id);
					download (_ScriptableObject);
					download(string.Format(BLOG_ICON_PATH, _blog.chara_id));
				}
			}
		}
		SysDownload.DialogLPSPEXP(TagName);
		// ランクアップ
		SysDownload.CreateRankUp(TagName);
		// チャレンジクリアアイテム
		ChallengeUtil.DownloadClearItem(TagName);

		// Both acb and awb files of every cue sheet per chara are queued, since both are needed
		// for playback.
		// The dictionary is keyed by favourite slot, which can have gaps, so its keys are walked.
		foreach (int i in MonoSingleton<MypageVoiceManager>.Instance.charaCueSheetInfoDic.Keys) {
			var _charaDataLength = MonoSingleton<MypageVoiceManager>.Instance.charaCueSheetInfoDic[i].Count;
			for (int i2 = 0; i2 < _charaDataLength; i2++) 
			{
				download(MonoSingleton<MypageVoiceManager>.Instance.charaCueSheetInfoDic[i][i2].cueSheetAcbDownloadPath);
				download(MonoSingleton<MypageVoiceManager>.Instance.charaCueSheetInfoDic[i][i2].cueSheetAwbDownloadPath);
			}
		}

		MonoSingleton<AppBgmManager>.Instance.MusicDownload();

		// Single yield so the method fits the coroutine signature.
		yield return null;
	}

	/// <summary>
	/// 指定したファイルのダウンロード
	/// </summary>
	/// <param name="path">Path.</param>
	private void download(string path)
	{
		// Every download of this scene is tagged with TagName, so UnloadResource can release them
		// together.
		AppResourceManager.Download(path, TagName);
	}

	/// <summary>
	/// リソースの開放処理
	/// </summary>
	public void UnloadResource()
	{
		// バンドル開放
		AppTagManager.ReleaseTags(TagName);
		// 文字列定義
		MenuTitleAnnounceManager.Instance.UnLoadString();
		// Unloads the five page categories that Init loads one by one.
		SysString.UnloadCategory(FixedStringAppCategory.ID.Mypage);
		SysString.UnloadCategory(FixedStringAppCategory.ID.TitleList);
		SysString.UnloadCategory(FixedStringAppCategory.ID.D_Challenge);
		SysString.UnloadCategory(FixedStringAppCategory.ID.D_Event);
		SysString.UnloadCategory(FixedStringAppCategory.ID.Event);
		// ランクアップシーンセット
		SysDownload.UnloadCreateRankUp();
	}

	/// <summary>
	/// 初期化処理
	/// </summary>
	public IEnumerator Init()
	{
		AppUICollider.On();

		if (MonoSingleton<AppUser>.Instance.IsReview) {
			TutorialMainManager.Init();
		}

		int _mainTutorialId = SysUser.Instance.main_tutorial_id;
		// DownloadResource created subManager under exactly these conditions, so it must have run
		// before Init.
		if ( SysUser.Instance.main_tutorial_clear_flag == 0 || SysRequestTutorial.IsSub(TutorialSubDef.ScreenType.MyPage) ) {
			subManager.Init();
			FixedStringManager.Instance.LoadCategoryAsync(FixedStringAppCategory.ID.Tutorial);
			while (!FixedStringManager.Instance.IsLoaded(FixedStringAppCategory.ID.Tutorial)) {
				yield return null;
			}
		}

		MonoSingleton<StaticMenu>.Instance.AddBack(0);
	
		// 文字定義
		FixedStringManager.Instance.LoadCategoryAsync(FixedStringAppCategory.ID.Mypage);
		// Each category is requested and then polled once per frame until it is loaded, so the
		// categories load one after another.
		while (!FixedStringManager.Instance.IsLoaded(FixedStringAppCategory.ID.Mypage)) {
			yield return null;
		}
		FixedStringManager.Instance.LoadCategoryAsync(FixedStringAppCategory.ID.TitleList);
		while (!FixedStringManager.Instance.IsLoaded(FixedStringAppCategory.ID.TitleList)) {
			yield return null;
		}
		FixedStringManager.Instance.LoadCategoryAsync(FixedStringAppCategory.ID.D_Challenge);
		while (!FixedStringManager.Instance.IsLoaded(FixedStringAppCategory.ID.D_Challenge)) {
			yield return null;
		}
		FixedStringManager.Instance.LoadCategoryAsync(FixedStringAppCategory.ID.D_Event);
		while (!FixedStringManager.Instance.IsLoaded(FixedStringAppCategory.ID.D_Event)) {
			yield return null;
		}
		FixedStringManager.Instance.LoadCategoryAsync(FixedStringAppCategory.ID.Event);
		while (!FixedStringManager.Instance.IsLoaded(FixedStringAppCategory.ID.Event)) {
			yield return null;
		}
		// メニューアナウンス情報
		IEnumerator announceLoad = MenuTitleAnnounceManager.Instance.LoadString();
		// Drives the announce loader by hand and passes each value it yields through this
		// coroutine, so its waits are kept.
		while (announceLoad.MoveNext()) {
			yield return announceLoad.Current;
		}

		// ブログ情報読み込み
		while (mypageBlogAssetLoad()) {
			// mypageBlogAssetLoad returns AppResourceManager.IsDownload, so this loop yields one
			// frame at a time until that flag clears. It loads the blog asset only while
			// blogScriptableObject is still null.
			yield return null;
		}

		// メインの画面
		string mainPage = "Prefab/UI/Mypage/Mypage";
		// This is the only place m_mypageMain is set, so UpdateStart depends on this line having
		// run.
		GameObject mypage = AppUIManager.CreateInstance(mainPage, App.UI.Main, TagName);
		m_mypageMain = mypage.GetComponent<MypageMain>();

		// ミュージック再生
		MonoSingleton<AppBgmManager>.Instance.PlayStart(AppBgmManager.BgmType.Cue11, false);

		// MypageVoice情報取得
		MonoSingleton<MypageVoiceManager>.Instance.AddCueSheet();

		yield return null;
	}

	/// <summary>    
    /// ブログ表示条件
    /// ・DB上阻害されてない
    /// ・期間内である
    /// ・Remote1=>Read済みにしていない場合、表示日時以降であれば表示する
    /// ・Remote2=>イベント報酬を受け取っていない場合は表示しない
    ///          （マスタのイベント参照＋u_story_event_episodeにIDがあるか否か）
    /// ・Remote3=>対象話数を１話以上既読済み
    /// </summary>
    public BlogOpenType GetBlogOpenType() {
		//有効なBlogがあるか
		if(this.m_blogOpenType != BlogOpenType.None) {
			// Cached after the first call: any value other than None is returned as is, so later
			// changes to save data or user progress are not seen.
			return m_blogOpenType;
		}

		//ブログ情報を取得できない場合には
		this.m_blogOpenType = BlogOpenType.Close;

        // Close is stored before any check, so missing blog data, an empty list or an expired blog
        // all end as Close.
        if( SysMaster.Instance.m_blog != null ) {
            // AppSaveData からブログを表示済みかチェックする
            int blodId = (int)AppSaveDataManager.GetInt(MypageMain_SAVEDATA_BLODID, 0);
            //セーブされているブログIdが最新かどうか
            int blogLength = SysMaster.Instance.m_blog.Length;
            // Example: with saved id 5, a newest blog_id of 7 gives NewOpen and a blog_id of 5
            // gives ReadedOpen. The blog stays open while AppUser.Date is at or before ed_date.
            if(blogLength > 0)  {
                MBlog.MBlogObject _blog = SysMaster.Instance.m_blog[blogLength - 1];
                if (AppUser.Date <= DateTime.Parse(_blog.ed_date)) {
					if (_blog.blog_id <= blodId)
                    {
                        m_blogOpenType = BlogOpenType.ReadedOpen;
                    }
                    else
                    {
                        m_blogOpenType = BlogOpenType.NewOpen;
                    }

                    // 各ブログタイプに合わせた処理
                    switch (_blog.blog_type)
                    {
                        //ルーキー最終ミッションクリアの条件
                        case (int) BlogType.EventNotice:
                        {
                            // Event-notice blogs become ClearMissionRookie until the rookie reward
                            // is received, whatever their read state.
                            if(!TaskRookieAllClear())
                            {
                                m_blogOpenType = BlogOpenType.ClearMissionRookie;
                            }
                            break;
                        }

                        case (int) BlogType.EventReflection:
                        {
                            // Keeps NewOpen or ReadedOpen when the user has the event episode
                            // (option_id1, option_id2). Otherwise the blog closes only if the last
                            // master event has event_ed_flag 1.
                            bool flag = false;
                            int option_id1 = (int)_blog.option_id1;
                            int option_id2 = (int)_blog.option_id2;

                            // 話数開催の有無（ID参照）
                            int episodeLenght = SysUser.Instance.u_story_event_episode.Length;
                            for (int i = 0; i < episodeLenght; i++) {
                                if (option_id1 == SysUser.Instance.u_story_event_episode[i].event_story_id
									&& option_id2 == SysUser.Instance.u_story_event_episode[i].event_story_episode_id) {
                                    // ID がある
                                    flag = true;
                                }
                            }
                            if(!flag) {
                                // ブログ終了処理(イベント完了判定)
                                if (SysMaster.Instance.m_event != null) {
                                    int eventLength = SysMaster.Instance.m_event.Length;
                                    if (eventLength != 0 &&  SysMaster.Instance.m_event[eventLength-1].event_ed_flag == 1) {
                                        // イベント終了なのでCloseに設定
                                        this.m_blogOpenType = BlogOpenType.Close;
                                    }
                                }
                            }
                        }
                        break;
                        //メインストーリーを読了する
                        case (int) BlogType.MainStory:
                        {
                            // Remote3=>対象話数を１話以上既読済み
                            // IDが存在しない場合にはブログ表示可
                            if (m_blogOpenType == BlogOpenType.NewOpen)
                            {
                                // Only a new blog is checked here, and
                                // readBlogMainStoryActEpisodeId is set only here. For example,
                                // option_id1 3 and option_id2 2 give "2_2".
                                int option_id1 = (int)_blog.option_id1;
                                int option_id2 = (int)_blog.option_id2;

                                // 最新ブログの読了済み確認
                                readBlogMainStoryActEpisodeId = (option_id1 - 1) + "_" + option_id2;

                                // 話を既読した場合（ストーリー）
                                bool flag = false;
                                // The blog becomes ReadMainStory unless the user has an episode
                                // with act_id option_id1, episode_id option_id2 and read_flag 1.
                                int length = SysUser.Instance.u_story_episode.Length;
                                for (int i = 0; i < length; i++) {
                                    if (SysUser.Instance.u_story_episode[i].act_id == option_id1
                                        && SysUser.Instance.u_story_episode[i].episode_id == option_id2
                                        && SysUser.Instance.u_story_episode[i].read_flag == 1
                                    ) {
                                        flag = true;
                                        break;
                                    }
                                }

                                if(!flag) {
                                    m_blogOpenType = BlogOpenType.ReadMainStory;
                                }
                            }
                        }
                        break;
                        //フリーのブログ内容はそのまま何もチェックを実施しない
                        case (int) BlogType.Free:
                        {
                            //何もしない
                        }
                        break;
                    }
                } else {
                    this.m_blogOpenType = BlogOpenType.Close;
                }
            }
        }
		
		return m_blogOpenType;
	}

	/// <summary>
	/// Mypageのブログ表示のために必要なアセット読み込み
	/// </summary>
	private bool mypageBlogAssetLoad()
	{
		// Init calls this every frame until it returns false.
		BlogOpenType _blogOpenType = GetBlogOpenType ();

		// A result other than Close means m_blog was non-null and non-empty when GetBlogOpenType
		// ran, so the newest entry indexed below is the one it judged.
		if (_blogOpenType != BlogOpenType.Close && blogScriptableObject == null) {
			int _blogLength = SysMaster.Instance.m_blog.Length;

			if (_blogLength > 0) 
			{
				string _ScriptableObject = string.Format (BLOG_ASSET_PATH, SysMaster.Instance.m_blog [_blogLength - 1].blog_id);
				// 対象BLOGイメージ取得
				blogScriptableObject = AppResourceManager.Load<MypageBlogDataScriptableObject> (_ScriptableObject, TagName);

				// ブログ表示に必要なイメージのダウンロード
				mypageBlogImgDownload();
			} 
		}
		return AppResourceManager.IsDownload;
	}

	/// <summary>
	/// Mypage用ブログ画像リソースのダウンロード
	/// </summary>
	private void mypageBlogImgDownload()
	{
		if (blogScriptableObject != null) {
			if (blogScriptableObject.argDataList != null) {
				// Starts at index 1, so argDataList[0] never gets an image requested. Each later
				// entry's number picks the image file, e.g. number 4 gives BlogImg_004.png.
				for (int i = 1, length = blogScriptableObject.argDataList.Count; i < length; i++) {
					string path = string.Format (BLOG_IMG_PATH, blogScriptableObject.argDataList [i].number);
					download (path);
				}
			}
		}
	}
}
