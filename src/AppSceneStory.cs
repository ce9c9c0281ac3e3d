/*
 * Builds the story selection scene: it reads entry arguments, merges master story data with the
 * user's progress into display dictionaries, downloads the assets those dictionaries name, then
 * creates the story list panel and hands control to it. An entry through FromNext or FromJump ends
 * in FromInit, which sets the tutorial state and rebuilds teamInfo, the main, backstage, lesson
 * and event dictionaries and Data. DownloadResource and Init read those fields, so FromInit has to
 * run before them. FromNext also writes its entry targets to AppGlobalManager under fixed keys,
 * and the Global* properties read them back. UnloadResource releases the string categories, the
 * title voice cue sheet and everything requested under the Story tag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using PrideRia;
using Comm.Core.Api.GenericObjects.Master.MEvent;
using Comm.Core.Api.GenericObjects.Master.MStoryEvent;
using Comm.Core.Api.GenericObjects.Master.MStoryBackstageEpisode;
using Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot;

/// <summary>
/// Scene singleton whose public fields hold the entry targets set by FromNext, FromJump and the
/// tutorial block, plus the display dictionaries built in FromInit; DownloadResource reaches the
/// scene through Instance rather than this.
/// </summary>
public class AppSceneStory : AppScene<AppSceneStory>, IAppScene
{
    /// <summary>タグ名</summary>
    public const string TagName = "Story";

    /// <summary>ストーリー概要のパス</summary>
    public const string PathAsset = "ScriptableObject/SelectStory/StorySummary.asset";

    /// <summary>ストーリー一覧</summary>
    private StorySelectMain m_storySelectMain;

    /// <summary>ストーリーデータ</summary>
    public StoryData Data;

    /// <summary>ストーリーの概要</summary>
    private StorySummaryScriptableObject m_asset;

    /// <summary>遷移先の種類</summary>
    public enum ScreenType
    {
        /// <summary>ストーリー一覧</summary>
        StoryTop = 0,
    }
    /// <summary>ストーリー一覧</summary>
    public StorySelectMain StorySelectMain
    {
        // Null until Init has created the Story.prefab panel and fetched its StorySelectMain
        // component.
        get { return m_storySelectMain; }
    }

    /// <summary>
    /// ストーリー汎用品
    /// </summary>
    public StoryUtil storyUtil { get; set; }

    /// <summary>
    /// ストーリーの概要
    /// </summary>
    public StorySummaryScriptableObject GetAsset
    {
        // Null until DownloadResource has waited for the summary asset at PathAsset and loaded it.
        get { return m_asset; }
    }

    /// <summary>
    /// 初期表示対象
    /// </summary>
    public int storyInitial { get; set; }

    /// <summary>
    /// 指定するストーリー章デイリー
    /// </summary>
    public int storyInitialId { get; set; }

    /// <summary>
    /// 指定するプログラムID
    /// </summary>
    public int storyProgramId { get; set; }

    /// <summary>
    /// 指定するソリストレッスンエピソードID
    /// </summary>
    public int storyEpisodeId { get; set; }

    /// <summary>
    /// 指定するストーリー概要
    /// </summary>
    public enum StoryPageType {
        /// <summary>
        /// storyInitial holds these values as an int. FromNext, FromJump and the tutorial block in
        /// FromInit write it, setBackStageEpisodeInfo compares it with Back02 and
        /// setLessonEpisodeInfo compares it with Mini02.
        /// </summary>
        none = 0          //無し
        , Main01          //メインストーリー序章
        , Back01          //バックステージ序章
        , Event01         //イベントストーリー序章
        , Mini01          //ミニ企画序章
        , Cross           //交流序章
        , Main02          //メインストーリー
        , Back02          //バックステージ
        , Event02         //イベントストーリー
        , Mini02          //ミニ企画
        , Camp            //合宿

    }

    /// <summary>
    /// ストーリー概要
    /// </summary>
    public StoryPageType storyPageType { get; set; }


    /// <summary>
    /// ストーリーの種類
    /// </summary>
    public enum StoryType {
        /// <summary>
        /// Passed as the first argument of NextSceneDelegate; Init copies the delegate from the
        /// StorySelectMain panel into NextScene.
        /// </summary>
        none = 0          //無し
        , Main            //メインストーリー序章
        , Back            //バックステージ序章
        , Event           //イベントストーリー序章
        , Mini            //ミニ企画序章
        , Cross           //交流序章
        , Camp            //合宿
        , CampSample      //合宿サンプル
    }

    /// <summary>次画面遷移</summary>
    public delegate void NextSceneDelegate(StoryType storyType, int id_, int episodeId_, int? programId_ = null);

    /// <summary>次画面遷移</summary>
    public NextSceneDelegate NextScene;

    /// <summary>変更前の指定するチャラID</summary>
    public const string KeyGlobalStoryCharaId = "AppSceneStory_storyCharaId";

    /// <summary>
    /// InアニメーションCtrl名
    /// </summary>
    private string _inAnimationName = "In";

    /// <summary>
    /// OutアニメーションCtrl名
    /// </summary>
    private string _outAnimationName = "Off";

    /// <summary>
    /// InアニメーションCtrl名
    /// </summary>
    public string inAnimationName
    {
        get { return _inAnimationName; }
        set { _inAnimationName = value; }
    }

    /// <summary>
    /// OutアニメーションCtrl名
    /// </summary>
    public string outAnimationName
    {
        get { return _outAnimationName; }
        set { _outAnimationName = value; }
    }

    /// <summary>
    /// タイトルボイスのキューシート
    /// </summary>
    public AppCueSheet appCueSheetTitleVoice { get; set; }

    /// <summary>
	/// チームアイドル
	/// </summary>
	public class TeamInfo
    {
        /// <summary>
        /// teamType is also the key of this entry in teamInfo. charaList keeps master order.
        /// teamName stays null unless Init finds teamType no greater than ensembleId.
        /// </summary>
        public int teamType;
        public string teamName;
        public List<int> charaList;
    }

    /// <summary>
    /// チーム情報
    /// </summary>
    public Dictionary<int, TeamInfo> teamInfo;

    /// <summary>
    /// チュートリアル情報
    /// </summary>
    public class StoryTutorial
    {
        /// <summary>
        /// episodeId is only assigned when FromInit sees one of the listed tutorial steps, where it
        /// takes a value from 2 to 7; otherwise it stays 0 with tutorialFlag false.
        /// </summary>
        public bool tutorialFlag;
        public int episodeId;
        public System.Action inAction;
        public System.Action outAction;

        /// <summary>
        /// Empty actions by default, so inAction and outAction can be invoked without a null check
        /// whether or not a tutorial step applies.
        /// </summary>
        public StoryTutorial()
        {
            tutorialFlag = false;
            inAction = () =>
            {

            };
            outAction = () =>
            {

            };
        }
    }
    /// <summary>
    /// Replaced by a fresh instance on every FromInit call, so a flag from an earlier entry does
    /// not carry over.
    /// </summary>
    public StoryTutorial storyTutorialInfo;

    //ストーリー部の情報

    /// <summary>
    /// 章部情報
    /// </summary>
    public class StoryActInfo
    {
        /// <summary>
        /// Filled from m_story_act; when several rows share an act_id, only the first row's
        /// section_id is kept.
        /// </summary>
        public int actId;
        public int sectionid;
    }
    /// <summary>
    /// 章部情報リスト
    /// </summary>
    public Dictionary<int, StoryActInfo> mStoryActIdList;
    
    /// <summary>
    /// メインストーリーの情報
    /// </summary>
    public class MainStoryInfo
    {
        /// <summary>
        /// storyOpenRank holds the episode's story_open_value. storyOpenExp and storyExp are
        /// computed only for closed episodes in section 2 or later and stay 0 otherwise.
        /// </summary>
        public int sectionId;
        public int actId;
        public int episodeId;
        public int episodeNameId;
        public long storyOpenRank;
        public long storyOpenExp;
        public long storyExp;
        public bool openFlag;
        public bool readFlag;
        public bool hideFlag;
    }
    /// <summary>
    /// 章エピソード部情報リスト
    /// </summary>
    public Dictionary<int, List<MainStoryInfo>> mMainStoryInfo;

    /// <summary>
    /// ユーザーメインストーリーのActIdリスト
    /// </summary>
    public List<int> UserMainStoryActIdList { get; set; }

    /// <summary>
    /// バックステージの情報
    /// </summary>
    public class BackStageEpisodeInfo
    {
        /// <summary>
        /// opDate comes from the backstage master row, not the episode row, so every episode of one
        /// backstage shares the same date.
        /// </summary>
        public int charaId;
        public int backstageId;
        public int backstageEpisodeId;
        public int backstageEpisodeNameId;
        public int cardId;
        public int openIntimacy;
        public bool openFlag;
        public bool readFlag;
        public bool hideFlag;
        public System.DateTime opDate;
    }
    /// <summary>
    /// エピソード部情報リスト
    /// </summary>
    public Dictionary<int, List<BackStageEpisodeInfo>> mBackStageEpisodeInfo;

    /// <summary>
    /// ソロレッスンの情報
    /// </summary>
    public class LessonEpisodeInfo
    {
        /// <summary>
        /// Has no read flag. openFlag is set when the user owns a row with the same program, lesson
        /// and episode ids. opDate keeps the master string unparsed.
        /// </summary>
        public int charaId;
        public int programId;
        public int lessonId;
        public int lessonEpisodeId;
        public int lessonEpisodeNameId;
        public bool openFlag;
        public bool hideFlag;
        public string opDate;
    }
    /// <summary>
    /// エピソード部情報リスト
    /// </summary>
    public Dictionary<int, List<LessonEpisodeInfo>> mLessonEpisodeInfo;

    /// <summary>
    /// アンサンブル合宿チームアイドル別エピソード
    /// </summary>
    public int ensembleId
    {
        // Returns the Ensemble team type as an int. Init uses it as an upper bound on team types,
        // and DownloadResource uses it as a bound on positions in teamInfo's key order.
        get
        {
            return ((int)SysDef.TeamType.Ensemble);
        }
    }

    /// <summary>
    /// イベントストーリーの情報
    /// </summary>
    public class EventStorInfo
    {
        /// <summary>イベントストーリー番号</summary>
        public int eventStoryId;
        /// <summary>イベントストーリー名ID</summary>
        public int eventStoryNameId;
        /// <summary>しおり開放フラグ</summary>
        public bool bookmarkOpenFlag;
        /// <summary>開始日時</summary>
        public string opDate;
        /// <summary>イベント終了フラグ</summary>
        public bool eventEndFlag;
        /// <summary>イベント名ID</summary>
        public int? eventNameId;
    }
    /// <summary>
    /// エピソード部情報リスト
    /// </summary>
    public Dictionary<int, EventStorInfo> mEventStorInfoList;


    /// <summary>
    /// エピソード部情報
    /// </summary>
    public class EventStoryEpisodeInfo
    {
        /// <summary>イベントストーリー番号</summary>
        public int eventId;
        /// <summary>エピソード番号</summary>
        public int eventepisodeId;
        /// <summary>エピソード名ID</summary>
        public int eventepisodeNameId;
        /// <summary>しおりアイテム番号</summary>
        public int bookmarkItemId;
        /// <summary>しおり使用数</summary>
        public int bookmarkConsumeNum;
        /// <summary>解放フラグ</summary>
        public bool openFlag;
        /// <summary>既読フラグ</summary>
        public bool readFlag;
        /// <summary>非表示フラグ</summary>
        public bool hideFlag;
    }
    /// <summary>
    /// エピソード部情報リスト
    /// </summary>
    public Dictionary<int, List<EventStoryEpisodeInfo>> mEventStoryEpisodeInfo;

    /// <summary>
    /// ストーリー文言カテゴリIDリスト
    /// </summary>
    private FixedStringAppCategory.ID[] stringIdList = new FixedStringAppCategory.ID[]
    {
        FixedStringAppCategory.ID.Story,
        FixedStringAppCategory.ID.D_StoryMain,
        FixedStringAppCategory.ID.D_StoryBack,
        FixedStringAppCategory.ID.D_StoryMini,
        FixedStringAppCategory.ID.D_StoryCross,
        FixedStringAppCategory.ID.D_StoryEvent,
        FixedStringAppCategory.ID.D_Program,
        FixedStringAppCategory.ID.D_Lesson,
        FixedStringAppCategory.ID.D_Mission,
        FixedStringAppCategory.ID.D_CardName,
        FixedStringAppCategory.ID.D_Event,
        FixedStringAppCategory.ID.D_Item,
    };

    protected override void onAwake()
    {
    }

    /// <summary>
    /// 引数情報取得
    /// </summary>
    /// <param name="screen">遷移先画面</param>
    /// <param name="args">引数</param>
    public void FromNext(AppScreen.ScreenType screen, Dictionary<string, object> args)
    {
        // With null args only the screen switch below can change storyInitial; the other entry ids
        // keep whatever values they already held.
        if (args != null)
        {
            // Keys and Values of one unchanged Dictionary enumerate in matching order, so index i
            // in both lists refers to the same entry.
            List<string> keys = new List<string>(args.Keys);
            List<object> vals = new List<object>(args.Values);
            for (int i = 0, max = keys.Count; i < max; i++)
            {
                // Unknown keys are ignored. Each value is unboxed with a direct cast, so it must
                // be a boxed int (or, for itemEventInfo, that list type); a boxed long throws
                // InvalidCastException.
                switch (keys[i])
                {
                    case "storyId":
                        // 初期表示ストーリーID
                        storyInitialId = (int)vals[i];
                        break;

                    case "storyEpisodeId":
                        // 初期表示ストーリーエピソードID
                        storyEpisodeId = (int)vals[i];
                        break;

                    case "storyProgramId":
                        // 初期表示プログラムID
                        storyProgramId = (int)vals[i];
                        break;

                    case "storyInitial":
                        // 初期表示ストーリータイプ
                        storyInitial = (int)vals[i];
                        break;

                    case "itemEventInfo":
                        // アイテムイベント情報
                        itemEventInfos = (List<ItemEventInfoRootObject>)vals[i];
                        break;
                }
            }
        }
        // For these two screens the screen wins over any storyInitial passed in args; other
        // screens keep the argument value.
        switch(screen)
        {
            case AppScreen.ScreenType.Story_Main_Story:
                // メインストーリー画面まで飛ばす
                storyInitial = (int)AppSceneStory.StoryPageType.Main02;
                break;
            case AppScreen.ScreenType.Story_Event_Story:
                // イベントストーリー画面まで飛ばす
                storyInitial = (int)AppSceneStory.StoryPageType.Event02;
                break;
        }
        // The four entry values are saved globally only when an episode id above 0 was given;
        // otherwise earlier stored values are left as they are. Example: storyEpisodeId 12 with
        // Story_Event_Story stores page type Event02 together with the given program and story
        // ids.
        if (storyEpisodeId > 0)
        {
            AppGlobalManager.SetInt("AppSceneStory_storyPageType", storyInitial);
            AppGlobalManager.SetInt("AppSceneStory_storyProgramId", storyProgramId);
            AppGlobalManager.SetInt("AppSceneStory_storyId", storyInitialId);
            AppGlobalManager.SetInt("AppSceneStory_storyEpisodeId", storyEpisodeId);
        }
        // The tutorial block in FromInit can still override storyInitial and storyInitialId after
        // this point.
        FromInit();
    }

    /// <summary>
    /// ストーリーページ種類
    /// </summary>
    public int GlobalStoryPageType
    {
        get
        {
            // Reads the value FromNext stored under the same key, so it only reflects entries that
            // carried an episode id.
            return AppGlobalManager.GetInt("AppSceneStory_storyPageType");
        }
    }

    /// <summary>
    /// プログラムID取得
    /// </summary>
    public int GlobalStoryProgramId
    {
        get 
        {
            return AppGlobalManager.GetInt("AppSceneStory_storyProgramId");
        }
    }

    /// <summary>
    /// ストーリー番号取得
    /// </summary>
    public int GlobalStoryId
    {
        get
        {
            // Reads the storyId key written by FromNext; the backstage and lesson substitutions
            // store their chara id under the separate key AppSceneStory_storyInitialId.
            return AppGlobalManager.GetInt("AppSceneStory_storyId");
        }
    }

    /// <summary>
    /// ストーリーエピソードID取得
    /// </summary>
    public int GlobalStoryEpisodeId
    {
        get
        {
            return AppGlobalManager.GetInt("AppSceneStory_storyEpisodeId");
        }
    }

    /// <summary>
    /// 変更前のチャラID取得
    /// </summary>
    public int GlobalStoryCharaId
    {
        get
        {
            // This class only reads this key; setLessonEpisodeInfo compares it with each lesson
            // row's chara_id before switching the initial id.
            return AppGlobalManager.GetInt(KeyGlobalStoryCharaId);
        }
    }

    /// <summary>
    /// 遷移情報
    /// </summary>
    /// <param name="screen">遷移先画面</param>
    public void FromJump(AppScreen.ScreenType screen)
    {
        // Maps top and story screens of each kind to the opening page of that kind. Unlike
        // FromNext, Story_Main_Story lands on Main01 here, and storyInitialId, storyEpisodeId and
        // storyProgramId are left unchanged.
        switch (screen)
        {
            case AppScreen.ScreenType.Story_Main_Top:
            case AppScreen.ScreenType.Story_Main_Story:
            default:
                // Any screen not listed falls through to default and opens the Main01 page.
                storyInitial = (int)StoryPageType.Main01;
                break;
            case AppScreen.ScreenType.Story_BackStage_Top:
            case AppScreen.ScreenType.Story_BackStage_Story:
                storyInitial = (int)StoryPageType.Back01;
                break;
            case AppScreen.ScreenType.Story_Mini_Top:
            case AppScreen.ScreenType.Story_Mini_Story:
                storyInitial = (int)StoryPageType.Mini01;
                break;
            case AppScreen.ScreenType.Story_CrossBackStage:
                storyInitial = (int)StoryPageType.Cross;
                break;
            case AppScreen.ScreenType.Story_Event_Top:
            case AppScreen.ScreenType.Story_Event_Story:
                storyInitial = (int)StoryPageType.Event01;
                break;
        }
        FromInit();
    }

    /// <summary>
    /// ストーリーから遷移してきた場合
    /// </summary>
    /// <param name="enumId">遷移先の種類(ストーリーのトップ)</param>
    public void FromBack(int enumId)
    {
        ScreenType type = (ScreenType)enumId;
        switch (type)
        {
            case ScreenType.StoryTop:
                // ストーリー一覧に戻る
                break;
        }
    }

    /// <summary>
    /// 初期化
    /// </summary>
    public void FromInit()
    {
        //チュートリアル進行があっていればチュートリアルを起動
        #region チュートリアル情報設定
        storyTutorialInfo = new StoryTutorial();

        // The six listed tutorial steps share one block through fall-through. For any other step
        // storyTutorialInfo keeps its defaults, with tutorialFlag false and empty actions.
        switch (SysUser.Instance.main_tutorial_id)
        {
            case (int)TutorialMainDef.TutorialID.Step2_4thLive:
                //4th Stage
            case (int)TutorialMainDef.TutorialID.STEP2_Event:
                //Event
                //ライブ勝利後
            case (int)TutorialMainDef.TutorialID.Step3_Final:
                //Final
                //Mini
            case (int)TutorialMainDef.TutorialID.STEP3_CAMP:
                //Camp
            case (int)TutorialMainDef.TutorialID.STEP3_ENSEMBLE:
            case (int)TutorialMainDef.TutorialID.STEP3_END:
                storyTutorialInfo.tutorialFlag = true;
                // When a listed step is active, entering shows the tutorial cursor on the story
                // list and leaving turns the tutorial filter off.
                storyTutorialInfo.inAction = () =>
                {
                    MonoSingleton<TutorialMainManager>.Instance.InCursor(TutorialMainDef.CursorType.StoryList);
                };

                storyTutorialInfo.outAction = () =>
                {
                    MonoSingleton<TutorialMainManager>.Instance.OffFilter();
                };

                // The episode is chosen from SysRequestTutorial rather than from
                // SysUser.main_tutorial_id, which the outer switch used; an unlisted value falls
                // to default and gives 2. Example: STEP3_CAMP gives episodeId 5.
                switch (SysRequestTutorial.GetMainTutorialID())
                {
                    case (int)TutorialMainDef.TutorialID.Step2_4thLive:
                    default:
                        //4th Stage
                        storyTutorialInfo.episodeId = 2;
                        break;
                    case (int)TutorialMainDef.TutorialID.STEP2_Event:
                        //Event
                        //ライブ勝利後
                        storyTutorialInfo.episodeId = 3;
                        break;
                    case (int)TutorialMainDef.TutorialID.Step3_Final:
                        //Final
                        //Mini
                        storyTutorialInfo.episodeId = 4;
                        break;
                    case (int)TutorialMainDef.TutorialID.STEP3_CAMP:
                        //Camp
                        storyTutorialInfo.episodeId = 5;
                        break;
                    case (int)TutorialMainDef.TutorialID.STEP3_ENSEMBLE:
                        storyTutorialInfo.episodeId = 6;
                        break;
                    case (int)TutorialMainDef.TutorialID.STEP3_END:
                        storyTutorialInfo.episodeId = 7;
                        break;
                }
                // A listed tutorial step forces the Main02 page with story id 1, overriding what
                // FromNext or FromJump set.
                storyInitial = (int)StoryPageType.Main02;

                storyInitialId = 1;
                // The tutorial block has to come before the builders below, because
                // setBackStageEpisodeInfo and setLessonEpisodeInfo read storyInitial and
                // storyInitialId and may replace storyInitialId.
                break;
        }
        #endregion

        //チーム情報取得
        setTeamInfo();
        //ストーリー情報
        setMainStoryInfo();
        //バックステージ情報
        setBackStageEpisodeInfo();
        //プログラム情報
        setLessonEpisodeInfo();
        //イベントストーリー情報
        setEventStoryInfo();

        //ストーリーデータを取っておく
        Data = new StoryData();
        // Data is rebuilt last on every entry; DownloadResource reads Data.OtherStoriesData, so
        // that coroutine depends on FromInit having run.
        Data.Init();
    }

    /// <summary>DLソースコードの追加</summary>
    public IEnumerator DownloadResource()
    {
        // ダイアログ
        download("prefab/UI/Dialog/DialogTitle.prefab");
        // Each call goes through download, which tags the request with TagName so that ReleaseTags
        // in UnloadResource covers it; the returned requests are not kept.
        download("prefab/UI/Dialog/DialogTitle_Icon.prefab");
        download("prefab/UI/Dialog/DialogBase_S.prefab");
        download("prefab/UI/Dialog/DialogBase_M.prefab");
        download("prefab/UI/Dialog/DialogContS_Text.prefab");
        download("prefab/UI/Dialog/DialogContM_Text.prefab");
        download("prefab/UI/Dialog/DialogBtnS_Po.prefab");
        download("prefab/UI/Dialog/DialogContS_Reward.prefab");
        download("prefab/UI/Dialog/DialogContM_Reward_Msg.prefab");
        download("prefab/UI/Dialog/DialogContM_FilterBtn3.prefab");
        download("prefab/UI/Dialog/DialogContS_FilterBtn3.prefab");
        download("prefab/UI/Dialog/DialogContM_FilterBtn6.prefab");
        download("prefab/UI/Dialog/DialogBtnL_Mi_Po.prefab");
        download("prefab/UI/Dialog/DialogBtnS_Mi_Po.prefab");
        download("prefab/UI/Dialog/DialogBtnS_Ne_Po.prefab");
        download("prefab/UI/Dialog/DialogBtnS_Mi_Mi_Po.prefab");

        // ストーリー
        download("Prefab/UI/Story/Story.prefab");
        download("Prefab/UI/Story/Story_Main01_Item.prefab");
        download("Prefab/UI/Story/Story_Main02_Item.prefab");
        download("Prefab/UI/Story/Story_Back01_Item.prefab");
        download("Prefab/UI/Story/Story_Back02_Item.prefab");
        download("Prefab/UI/Story/Story_Event01_Item.prefab");
        download("Prefab/UI/Story/Story_Event02_Item.prefab");
        download("Prefab/UI/Story/Story_Mini01_Item.prefab");
        download("Prefab/UI/Story/Story_Mini02_Item.prefab");
        download("Prefab/UI/Story/Story_Cross_Item.prefab");
        download("Prefab/UI/Story/DialogContM_StoryOpen.prefab");
        download("Prefab/UI/Story/DialogContM_StoryFilter.prefab");
        download("Prefab/UI/Story/Story_Cross_Item_Title.prefab");
        download("Prefab/UI/Story/Story_Cross_Item_Blank.prefab");
        download("Prefab/UI/Story/DialogContL_StorySummary.prefab");
        download("Prefab/UI/Story/DialogContW_TimeAxis.prefab");

        // アセット
        AppResourceManager.Download(PathAsset, TagName);

        // Polls once per frame until AppResourceManager reports no download in progress, so the
        // Load below finds the summary asset.
        while (AppResourceManager.IsDownload)
        {
            yield return null;
        }

        // m_asset is set on Instance; GetAsset returns it from here on.
        Instance.m_asset = AppResourceManager.Load<StorySummaryScriptableObject>(PathAsset, TagName);

        // 立ち絵
        List<int> sdIconIds = new List<int>();

        // Gathers the chara ids of every summary entry, duplicates included; they are reduced to
        // unique paths next.
        int count = Instance.m_asset.summaryDatas.Count;

        for (int i = 0; i < count; i++)
        {
            var _chara_ids = Instance.m_asset.summaryDatas[i].chara_ids;
            sdIconIds.AddRange(_chara_ids);
        }

        List<string> m_sdIconPath = new List<string>();

        // Dedupes by icon path with List.Contains. Example: ids 3, 5, 3 give two paths, one for 3
        // and one for 5.
        count = sdIconIds.Count;

        for (int i = 0; i < count; i++)
        {
            int _charaID = sdIconIds[i];

            string _path = SysPath.GetSdIcon(_charaID);

            if (!m_sdIconPath.Contains(_path))
            {
                m_sdIconPath.Add(_path);
            }
        }
        // All SD icons are requested in one batch under TagName; this coroutine does not wait for
        // that batch.
        SysDownload.Download(m_sdIconPath, TagName);

        // 声優音声
        download(SysSound.GetStoryTitleVoice().cueSheetAcbDownloadPath);
        // Both halves of the story title voice cue sheet are requested here; Init later registers
        // the cue sheet by name.
        download(SysSound.GetStoryTitleVoice().cueSheetAwbDownloadPath);

        // ストーリー序章-アイコン
        List<int> actIdList = new List<int>(mStoryActIdList.Keys);

        // One panel image per act in mStoryActIdList, which is null unless FromInit has run.
        for (int i = 0, max = actIdList.Count; i < max; i++)
        {
            // The {0:000} format pads the act id to three digits, so actId 7 requests
            // StoryPanel01_007.png.
            download("Img/StoryPanel01/" + string.Format("StoryPanel01_{0:000}.png", mStoryActIdList[actIdList[i]].actId));
        }

        // アンサンブル合宿-アイコン
        List<int> ensembleKeys = new List<int>(teamInfo.Keys);

        // The bound compares i, a position in teamInfo's key order, with ensembleId; it does not
        // compare team types. If ensembleId is N, the first N teams in that order get one panel
        // per chara.
        for (int i = 0, max = ensembleKeys.Count; i < max; i++)
        {
            if (i < ensembleId)
            {
                for (int j = 0, maxJ = teamInfo[ensembleKeys[i]].charaList.Count; j < maxJ; j++)
                {
                    download("Img/StoryPanel02/" + string.Format("StoryPanel02_{0:000}.png", teamInfo[ensembleKeys[i]].charaList[j]));
                }
            }
        }

        download("Img/StoryPanel02/StoryPanel02_Class_005.png");
        download("Img/StoryPanel02/StoryPanel02_Class_006.png");
        download("Img/StoryPanel02/StoryPanel02_Class_007.png");
        download("Img/StoryPanel02/StoryPanel02_Class_008.png");
        download("Img/StoryPanel02/StoryPanel02_Class_009.png");

        // イベントストーリー-アイコン
        List<int> eventKeys = new List<int>(mEventStorInfoList.Keys);

        // One panel per event story in mEventStorInfoList, which holds every m_story_event row,
        // ended events included.
        for (int i = 0, max = eventKeys.Count; i < max; i++)
        {
            download("Img/StoryPanel03/" + string.Format("StoryPanel03_{0:000}.png", mEventStorInfoList[eventKeys[i]].eventStoryId));
        }

        // この物語をすすめるとロック解放-アイコン
        for (int i = 0, max = Data.OtherStoriesData.Count; i < max; i++)
        {
            // cardId2 is nullable, so the second card icon is requested only when it has a value.
            download(SysPath.GetCardIcon(Data.OtherStoriesData[i].cardId1));
            if (Data.OtherStoriesData[i].cardId2 != null)
            {
                download(SysPath.GetCardIcon((int)Data.OtherStoriesData[i].cardId2));
            }
        }

        // Music download is started here; completion is not awaited in this coroutine.
        MonoSingleton<AppBgmManager>.Instance.MusicDownload();

        // Ends after one more frame without waiting for the downloads requested after the summary
        // asset.
        yield return null;
    }

    /// <summary>ダウンロード</summary>
    private AppResourceManager.Request download(string path)
    {
        // Every download of this scene goes through this helper so that all requests share
        // TagName.
        return AppResourceManager.Download(path, TagName);
    }
    /// <summary>オブジェクトの削除</summary>
    public void UnloadResource()
    {
        // 声優音声
        MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet(SysSound.GetStoryTitleVoice().cueSheetName);

        // 文言データの解放
        int _stringCount = stringIdList.Length;
        // Releases each category in stringIdList, the same set Init loads.
        for (int i = 0; i < _stringCount; i++)
        {
            SysString.UnloadCategory(stringIdList[i]);
        }
        // Frees every resource requested under TagName by DownloadResource and Init.
        AppTagManager.ReleaseTags(TagName);
    }

    /// <summary>初期化</summary>
    public IEnumerator Init()
    {
        // 操作禁止
        AppUICollider.On();

        // 文言データの読み込み
        int _stringCount = stringIdList.Length;
        // Categories load one at a time; each must report loaded before the next request starts.
        for (int i = 0; i < _stringCount; i++)
        {
            FixedStringManager.Instance.LoadCategoryAsync(stringIdList[i]);
            while (FixedStringManager.Instance.IsLoaded(stringIdList[i]) == false) yield return null;
        }

        // アンサンブルチーム
        FixedStringAppStringStory.ID[] _ensembleTeam = new FixedStringAppStringStory.ID[]
        {
            FixedStringAppStringStory.ID.MemberSpring,
            FixedStringAppStringStory.ID.MemberSummer,
            FixedStringAppStringStory.ID.MemberAutumn,
            FixedStringAppStringStory.ID.MemberWinter,
            FixedStringAppStringStory.ID.MemberEtc,
        };

        //取得した名前をキャラクター名にセット
        List<int> _teamInfoKeys = new List<int>(teamInfo.Keys);

        // Teams come from teamInfo, which FromInit must have built before Init runs.
        for (int i = 0, max = _teamInfoKeys.Count; i < max; i++)
        {
            // The index teamType - 1 into the five-entry array requires teamType from 1 to 5.
            // Example: teamType 2 takes MemberSummer from the Story category.
            if (teamInfo[_teamInfoKeys[i]].teamType <= (int)ensembleId)
            {
                teamInfo[_teamInfoKeys[i]].teamName = FixedStringManager.Instance.GetString(
                    FixedStringAppCategory.ID.Story,
                    (int)_ensembleTeam[(int)teamInfo[_teamInfoKeys[i]].teamType - 1]);
            }
        }

        //ゲームオブジェクトの作成
        GameObject _storyUtil = new GameObject("StoryUtil");
        // Parenting StoryUtil under the scene object means Unity destroys it together with the
        // scene object.
        _storyUtil.transform.parent = this.gameObject.transform;
        storyUtil = _storyUtil.AddComponent<StoryUtil>();

        //ボイスの再生
        MonoSingleton<AppBgmManager>.Instance.PlayStart(AppBgmManager.BgmType.Cue11, false);
        // Registers the title voice under the cue sheet name that UnloadResource later removes.
        appCueSheetTitleVoice = MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(SysSound.GetStoryTitleVoice().cueSheetName, false, SysSound.GetStoryTitleVoice().cueSheetPath, null);

        // 通常一覧ファイルを参照し、ストーリー一覧の画面を生成
        {
            // Instantiates the Story prefab requested in DownloadResource, tagged with TagName.
            GameObject storySelectMain = AppUIManager.CreateInstancePanel("Prefab/UI/Story/Story.prefab", TagName);
            m_storySelectMain = storySelectMain.GetComponent<StorySelectMain>();
            // Steps the panel's OnAwake coroutine by hand and yields each of its values, so Init
            // does not continue until that setup has finished.
            IEnumerator awakeRoutine = m_storySelectMain.OnAwake();
            while (awakeRoutine.MoveNext())
            {
                yield return awakeRoutine.Current;
            }
        }

        // 更新ボタンを追加する
        MonoSingleton<StaticMenu>.Instance.AddBack((int)ScreenType.StoryTop);
        // The static menu callbacks capture m_storySelectMain, so they have to be registered after
        // the panel exists.
        MonoSingleton<StaticMenu>.Instance.SetBeginDelegate(() =>
        {
            m_storySelectMain.OnOutSetBeginDelegate();
        });
        MonoSingleton<StaticMenu>.Instance.SetPageTop(() =>
        {
            m_storySelectMain.OnOutSetPageTop();
        });

        // 次の画面を取得
        NextScene = m_storySelectMain.NextScene;

        yield return null;

    }

    public void UpdateStart()
    {
        // Requires Init to have finished; before that m_storySelectMain is null.
        m_storySelectMain.OnStart();
    }


    public void UpdateStoryList()
    {
        // Rebuilds only the event story dictionaries from the current SysUser and SysMaster data;
        // the main, backstage and lesson lists are left as they are.
        setEventStoryInfo();
    }

    void setTeamInfo()
    {
        // Rebuilt on each call. Charas are grouped by team_type in master order, so key order
        // follows the first appearance of each team type in m_chara.
        teamInfo = new Dictionary<int, TeamInfo>();

        for (int i = 0, imax = SysMaster.Instance.m_chara.Length; i < imax; i++)
        {
            int _teamType = SysMaster.Instance.m_chara[i].team_type;
            int _charaId = SysMaster.Instance.m_chara[i].chara_id;

            TeamInfo _teamInfo;
            if (teamInfo.TryGetValue(_teamType, out _teamInfo))
            {
                //テーマIDリストに追加
                _teamInfo.charaList.Add(_charaId);
                // The list was already changed in place; this reassignment stores the same
                // reference again.
                teamInfo[_teamType] = _teamInfo;
            }
            else
            {
                TeamInfo _team = new TeamInfo();
                _team.teamType = _teamType;
                _team.charaList = new List<int>() { _charaId };
                teamInfo.Add(_teamType, _team);
            }
        }
    }

    /// <summary>
    /// ストーリー情報設定
    /// </summary>
    void setMainStoryInfo()
    {
        //ユーザーの情報と合わせて展開していく
        Dictionary<int, Dictionary<int, bool>> tempList = new Dictionary<int, Dictionary<int, bool>>();
        // Reset on each build. It collects acts that have a user episode, plus acts the loop at
        // the end of this method finds reachable.
        UserMainStoryActIdList = new List<int>();

        // A null user array leaves tempList empty, so every main episode stays closed and unread.
        if (SysUser.Instance.u_story_episode != null)
        {
            for (int i = 0, max = SysUser.Instance.u_story_episode.Length; i < max; i++)
            {
                int _actId = SysUser.Instance.u_story_episode[i].act_id;
                int _episodeId = SysUser.Instance.u_story_episode[i].episode_id;
                bool _readFlag = false;

                if (SysUser.Instance.u_story_episode[i].read_flag == (int)SysDef.StoryReadFlag.Read)
                {
                    _readFlag = true;
                }

                Dictionary<int, bool> _episodeDic;
                if (tempList.TryGetValue(_actId, out _episodeDic))
                {
                    // Dictionary.Add throws ArgumentException if the user data holds the same act
                    // and episode twice; the backstage builder overwrites instead.
                    _episodeDic.Add(_episodeId, _readFlag);
                    tempList[_actId] = _episodeDic;
                }
                else
                {
                    _episodeDic = new Dictionary<int, bool>() { { _episodeId, _readFlag } };
                    tempList.Add(_actId, _episodeDic);
                }

                //ユーザーメインストーリーのActIdリスト追加
                if (UserMainStoryActIdList.Contains(_actId) == false)
                    UserMainStoryActIdList.Add(_actId);
            }
        }

        //マスターの情報を表示用に変換
        //章部情報
        mStoryActIdList = new Dictionary<int, StoryActInfo>();
        // When several rows share an act_id, only the first is kept, because later rows find the
        // key already present.
        if (SysMaster.Instance.m_story_act != null)
        {
            for (int i = 0, max = SysMaster.Instance.m_story_act.Length; i < max; i++)
            {
                StoryActInfo _storyActInfo;
                if (mStoryActIdList.TryGetValue(SysMaster.Instance.m_story_act[i].act_id, out _storyActInfo) == false)
                {
                    _storyActInfo = new StoryActInfo();
                    _storyActInfo.actId = SysMaster.Instance.m_story_act[i].act_id;
                    _storyActInfo.sectionid = SysMaster.Instance.m_story_act[i].section_id;
                    mStoryActIdList.Add(_storyActInfo.actId, _storyActInfo);
                }
            }
        }
        //エピソード部情報
        mMainStoryInfo = new Dictionary<int, List<MainStoryInfo>>();
        List<MainStoryInfo> _beforeTempDate = new List<MainStoryInfo>();

        if (SysMaster.Instance.m_story_episode != null)
        {
            for (int i = 0, max = SysMaster.Instance.m_story_episode.Length; i < max; i++)
            {
                // The section id comes from the act master row, so all episodes of an act share
                // its section.
                var _act = SysMaster.GetStoryActObject(SysMaster.Instance.m_story_episode[i].act_id);
                MainStoryInfo _mainStoryInfo = new MainStoryInfo();

                _mainStoryInfo.sectionId = _act.section_id;
                _mainStoryInfo.actId = SysMaster.Instance.m_story_episode[i].act_id;
                _mainStoryInfo.episodeId = SysMaster.Instance.m_story_episode[i].episode_id;
                _mainStoryInfo.episodeNameId = SysMaster.Instance.m_story_episode[i].episode_name_id;
                _mainStoryInfo.storyOpenRank = SysMaster.Instance.m_story_episode[i].story_open_value;
                _mainStoryInfo.hideFlag = false;
                _mainStoryInfo.openFlag = false;
                _mainStoryInfo.readFlag = false;

                Dictionary<int, bool> _episodeDic;
                bool _readFlag;
                // An episode counts as open only when the user has a row for the same act and
                // episode; readFlag copies that row's read state.
                if (tempList.TryGetValue(_mainStoryInfo.actId, out _episodeDic) && _episodeDic.TryGetValue(_mainStoryInfo.episodeId, out _readFlag))
                {
                    _mainStoryInfo.openFlag = true;
                    _mainStoryInfo.readFlag = _readFlag;
                }

                //経験値の計算
                if (_mainStoryInfo.openFlag == false && _mainStoryInfo.sectionId >= 2)
                {
                    //１つまえの情報をチェック(同一章の場合もやっているが、パフォーマンスの観点から分けて書いている)
                    long _beforeStoryOpenExp = 0;

                    // _beforeTempDate gets exactly one entry per master row, in order, so i - 1 is
                    // the previous master row. The first master row therefore cannot be a closed
                    // episode in section 2 or later, since index -1 would throw.
                    MainStoryInfo _arDate = _beforeTempDate[i - 1];

                    // The previous row's threshold counts as the baseline only when it is also in
                    // section 2 or later; otherwise the baseline stays 0.
                    if (_arDate.sectionId >= 2)
                    {
                        _beforeStoryOpenExp = _arDate.storyOpenRank;
                    }

                    //開放経験値と、自分の開放経験値の差分をとる
                    _mainStoryInfo.storyOpenExp = SysMaster.Instance.m_story_episode[i].story_open_value - _beforeStoryOpenExp;
                    // Both values are measured from the previous threshold. Example: previous
                    // value 100, this value 250 and user story_exp 180 give storyOpenExp 150 and
                    // storyExp 80, meaning 80 of the 150 needed.
                    _mainStoryInfo.storyExp = SysUser.Instance.u_status.story_exp - _beforeStoryOpenExp;
                }

                //情報を設定
                List<MainStoryInfo> _mainStoryInfoArray;
                // Episodes are grouped by act in master row order, so the last list element is the
                // act's last episode in master order.
                if (mMainStoryInfo.TryGetValue(_mainStoryInfo.actId, out _mainStoryInfoArray))
                {
                    _mainStoryInfoArray.Add(_mainStoryInfo);
                    mMainStoryInfo[_mainStoryInfo.actId] = _mainStoryInfoArray;
                }
                else
                {
                    //setして追加
                    mMainStoryInfo.Add(_mainStoryInfo.actId, new List<MainStoryInfo> { _mainStoryInfo });
                }

                //比較用
                _beforeTempDate.Add(_mainStoryInfo);
            }
        }

        //前の章が開いていればUserMainStoryActIdListにぶち込んでおく
        List<int> _keyList = new List<int>(mMainStoryInfo.Keys);
        // Starts at 1 and treats each key as following the key before it in enumeration order,
        // which for this dictionary, filled only by Add, comes from m_story_episode row order.
        for (int i = 1, max = _keyList.Count; i < max; i++)
        {
            int _nowActId = _keyList[i];
            MainStoryInfo _nowMainStoryInfo = mMainStoryInfo[_nowActId][0];

            //１つまえの章の最後の情報をチェック
            int _beforeActId = _keyList[i - 1];
            // Count - 1 selects the last episode of the preceding act. Every list here holds at
            // least one element, because a list is only created together with its first entry.
            int _beforeMainStoryInfoCount = mMainStoryInfo[_beforeActId].Count - 1;
            MainStoryInfo _beforeMainStoryInfo = mMainStoryInfo[_beforeActId][_beforeMainStoryInfoCount];

            // An act is added when the preceding act's last episode is open, even if the user has
            // no episode in that act yet. Example: if act 2 ends with an open episode, act 3 joins
            // UserMainStoryActIdList.
            if (_beforeMainStoryInfo.openFlag)
            {
                if (UserMainStoryActIdList.Contains(_nowActId) == false)
                    UserMainStoryActIdList.Add(_nowActId);
            }
        }
    }

    /// <summary>
    /// バックステージ情報取得
    /// </summary>
    void setBackStageEpisodeInfo()
    {
        //ユーザーの情報と合わせて展開していく
        Dictionary<int, Dictionary<int, bool>> tempList = new Dictionary<int, Dictionary<int, bool>>();
        // tempList maps backstage id to episode id to read flag, and is used only for this build.
        if (SysUser.Instance.u_story_backstage_episode != null)
        {
            for (int i = 0, max = SysUser.Instance.u_story_backstage_episode.Length; i < max; i++)
            {
                int _backStageId = SysUser.Instance.u_story_backstage_episode[i].backstage_id;
                int _episodeId = SysUser.Instance.u_story_backstage_episode[i].backstage_episode_id;
                bool _readFlag = false;

                if (SysUser.Instance.u_story_backstage_episode[i].read_flag == (int)SysDef.StoryReadFlag.Read)
                {
                    _readFlag = true;
                }

                Dictionary<int, bool> _episodeDic;
                if (tempList.TryGetValue(_backStageId, out _episodeDic))
                {
                    // Uses the indexer rather than Add, so a duplicate backstage and episode pair
                    // in the user data keeps the last row's flag instead of throwing.
                    _episodeDic[_episodeId] = _readFlag;
                    tempList[_backStageId] = _episodeDic;
                }
                else
                {
                    _episodeDic = new Dictionary<int, bool>();
                    _episodeDic.Add(_episodeId, _readFlag);
                    tempList.Add(_backStageId, _episodeDic);
                }
            }
        }

        //マスターの情報を表示用に変換
        mBackStageEpisodeInfo = new Dictionary<int, List<BackStageEpisodeInfo>>();
        int _charaId;
        int _backstageId;

        string _opDate;
        // Groups master episodes by backstage_id, keeping master order within each backstage.
        Dictionary<int, List<MStoryBackstageEpisodeObject>> mStoryBackstageEpisodeObject = new Dictionary<int, List<MStoryBackstageEpisodeObject>>();

        if (SysMaster.Instance.m_story_backstage_episode != null)
        {
            for (int i = 0, max = SysMaster.Instance.m_story_backstage_episode.Length; i < max; i++)
            {
                _backstageId = SysMaster.Instance.m_story_backstage_episode[i].backstage_id;

                List<MStoryBackstageEpisodeObject> _storyBackstageEpisod;
                if (mStoryBackstageEpisodeObject.TryGetValue(_backstageId, out _storyBackstageEpisod))
                {
                    _storyBackstageEpisod.Add(SysMaster.Instance.m_story_backstage_episode[i]);
                    mStoryBackstageEpisodeObject[_backstageId] = _storyBackstageEpisod;
                }
                else
                {
                    mStoryBackstageEpisodeObject.Add(_backstageId, new List<MStoryBackstageEpisodeObject>() { SysMaster.Instance.m_story_backstage_episode[i] });
                }
            }
        }

        //バックステージ序章で飛んでくる場合に、バックステージストーリに表示されるchara_idを
        //使用するためにstorySummaryIDを受け取って途中で入れ替えます(後で入れる)
        int? uniqu = null;

        // Backstages with no master episodes add nothing, and the Back02 substitution below is not
        // checked for them.
        if (SysMaster.Instance.m_story_backstage != null)
        {
            for (int i = 0, max = SysMaster.Instance.m_story_backstage.Length; i < max; i++)
            {
                //キャラID
                _charaId = SysMaster.Instance.m_story_backstage[i].chara_id;
                //バックステージID
                _backstageId = SysMaster.Instance.m_story_backstage[i].backstage_id;
                // op_date is parsed with DateTime.Parse once per episode below, using the current
                // culture; a string that does not parse throws FormatException and stops FromInit.
                _opDate = SysMaster.Instance.m_story_backstage[i].op_date;

                List<MStoryBackstageEpisodeObject> _storyBackstageEpisod;

                //エピソード
                if (mStoryBackstageEpisodeObject.TryGetValue(_backstageId, out _storyBackstageEpisod))
                {
                    // Indexes the dictionary again; this gives the same list that TryGetValue
                    // returned.
                    for (int j = 0, maxJ = mStoryBackstageEpisodeObject[_backstageId].Count; j < maxJ; j++)
                    {
                        BackStageEpisodeInfo _backStageEpisodeInfo = new BackStageEpisodeInfo();

                        _backStageEpisodeInfo.charaId = _charaId;
                        _backStageEpisodeInfo.backstageId = _backstageId;
                        _backStageEpisodeInfo.backstageEpisodeId = mStoryBackstageEpisodeObject[_backstageId][j].backstage_episode_id;
                        _backStageEpisodeInfo.backstageEpisodeNameId = mStoryBackstageEpisodeObject[_backstageId][j].backstage_episode_name_id;
                        _backStageEpisodeInfo.cardId = mStoryBackstageEpisodeObject[_backstageId][j].card_id;
                        _backStageEpisodeInfo.openIntimacy = mStoryBackstageEpisodeObject[_backstageId][j].backstage_open_intimacy;
                        _backStageEpisodeInfo.hideFlag = false;
                        _backStageEpisodeInfo.openFlag = false;
                        _backStageEpisodeInfo.readFlag = false;

                        //開始日時
                        _backStageEpisodeInfo.opDate = System.DateTime.Parse(_opDate);

                        Dictionary<int, bool> _episodeDic;
                        bool _readFlag;
                        // Open only when the user owns the same backstage and episode pair;
                        // readFlag copies that pair's flag.
                        if (tempList.TryGetValue(_backStageEpisodeInfo.backstageId, out _episodeDic) && _episodeDic.TryGetValue(_backStageEpisodeInfo.backstageEpisodeId, out _readFlag))
                        {
                            _backStageEpisodeInfo.openFlag = true;
                            _backStageEpisodeInfo.readFlag = _readFlag;
                        }

                        //情報を設定
                        List<BackStageEpisodeInfo> _backStageEpisodeInfoArray;
                        // Keyed by chara, so a chara with several backstages gets all their
                        // episodes in one list, ordered by backstage master rows and then episode
                        // rows.
                        if (mBackStageEpisodeInfo.TryGetValue(_charaId, out _backStageEpisodeInfoArray))
                        {
                            _backStageEpisodeInfoArray.Add(_backStageEpisodeInfo);
                            mBackStageEpisodeInfo[_charaId] = _backStageEpisodeInfoArray;
                        }
                        else
                        {
                            //setして追加
                            mBackStageEpisodeInfo.Add(_charaId, new List<BackStageEpisodeInfo> { _backStageEpisodeInfo });
                        }
                    }

                    //バックステージ進行の場合
                    //対象のバックステージIDが受け取ってきたバックステージIDの場合、まとめて表示させるために置き換える。
                    if (storyInitial == (int)StoryPageType.Back02 && _backstageId == storyInitialId)
                    {
                        // On the Back02 page, storyInitialId arrives as a backstage id and is
                        // swapped for the owning chara id, because the lists are keyed by chara.
                        // If several backstages match, the last one wins.
                        uniqu = _charaId;
                    }
                }
            }
        }

        if (uniqu != null)
        {
            // The swap happens after the loop, so every comparison above used the original
            // backstage id. Example: backstage 12 owned by chara 4 turns storyInitialId 12 into 4.
            storyInitialId = (int)uniqu;
            AppGlobalManager.SetInt("AppSceneStory_storyInitialId", storyInitialId);
        }
    }

    /// <summary>
    /// プログラム情報取得
    /// </summary>
    void setLessonEpisodeInfo()
    {
        //ユーザーの情報と合わせて展開していく

        Dictionary<int, Dictionary<int, List<int>>> tempList = new Dictionary<int, Dictionary<int, List<int>>>();

        // tempList maps program id to lesson id to the list of episode ids the user owns;
        // duplicate ids are kept.
        if (SysUser.Instance.u_story_program_lesson_episode != null)
        {
            for (int i = 0, max = SysUser.Instance.u_story_program_lesson_episode.Length; i < max; i++)
            {
                int _programId = SysUser.Instance.u_story_program_lesson_episode[i].program_id;
                int _lessonId = SysUser.Instance.u_story_program_lesson_episode[i].lesson_id;
                int _lessonEpisodeId = SysUser.Instance.u_story_program_lesson_episode[i].lesson_episode_id;

                Dictionary<int, List<int>> _lessonIdDic;

                // Each list is changed in place; the reassignments below store the same references
                // again.
                if (tempList.TryGetValue(_programId, out _lessonIdDic))
                {
                    List<int> _lessonEpisodeIdList;

                    if (_lessonIdDic.TryGetValue(_lessonId, out _lessonEpisodeIdList))
                    {
                        _lessonEpisodeIdList.Add(_lessonEpisodeId);
                        _lessonIdDic[_lessonId] = _lessonEpisodeIdList;
                        tempList[_programId] = _lessonIdDic;
                    }
                    else
                    {
                        _lessonEpisodeIdList = new List<int>();
                        _lessonEpisodeIdList.Add(_lessonEpisodeId);
                        _lessonIdDic.Add(_lessonId, _lessonEpisodeIdList);
                        tempList[_programId] = _lessonIdDic;
                    }
                }
                else
                {
                    List<int> _lessonEpisodeIdList = new List<int>();
                    Dictionary<int, List<int>> _lessonEpisodeNameIdDic = new Dictionary<int, List<int>>();
                    _lessonEpisodeIdList.Add(_lessonEpisodeId);
                    _lessonEpisodeNameIdDic.Add(_lessonId, _lessonEpisodeIdList);

                    tempList.Add(_programId, _lessonEpisodeNameIdDic);
                }
            }
        }

        //マスターの情報を表示用に変換
        bool _jumpPlay = false;
        // _jumpPlay allows only one swap. After it, storyInitialId holds a chara id, so later rows
        // must not compare their lesson id with it.
        mLessonEpisodeInfo = new Dictionary<int, List<LessonEpisodeInfo>>();

        if (SysMaster.Instance.m_story_program_lesson_episode != null)
        {
            for (int i = 0, max = SysMaster.Instance.m_story_program_lesson_episode.Length; i < max; i++)
            {
                LessonEpisodeInfo _lessonEpisodeInfo = new LessonEpisodeInfo();

                _lessonEpisodeInfo.charaId = SysMaster.Instance.m_story_program_lesson_episode[i].chara_id;
                _lessonEpisodeInfo.programId = SysMaster.Instance.m_story_program_lesson_episode[i].program_id;
                _lessonEpisodeInfo.lessonId = SysMaster.Instance.m_story_program_lesson_episode[i].lesson_id;
                _lessonEpisodeInfo.lessonEpisodeId = SysMaster.Instance.m_story_program_lesson_episode[i].lesson_episode_id;
                _lessonEpisodeInfo.lessonEpisodeNameId = SysMaster.Instance.m_story_program_lesson_episode[i].lesson_episode_name_id;
                _lessonEpisodeInfo.opDate = SysMaster.Instance.m_story_program_lesson_episode[i].op_date;

                _lessonEpisodeInfo.openFlag = false;
                _lessonEpisodeInfo.hideFlag = false;

                Dictionary<int, List<int>> _lessonIdDic;
                List<int> _lessonEpisodeIdList;

                //プログラムIDと読み込みエピソードに合致するデータがあるかどうか
                if (tempList.TryGetValue(_lessonEpisodeInfo.programId, out _lessonIdDic) && _lessonIdDic.TryGetValue(_lessonEpisodeInfo.lessonId, out _lessonEpisodeIdList))
                {
                    // Linear scan; openFlag becomes true if any owned episode id equals this row's
                    // lessonEpisodeId.
                    for (int j = 0, maxJ = _lessonEpisodeIdList.Count; j < maxJ; j++)
                    {
                        if (_lessonEpisodeInfo.lessonEpisodeId == _lessonEpisodeIdList[j])
                        {
                            _lessonEpisodeInfo.openFlag = true;
                        }
                    }
                }

                //情報を設定
                List<LessonEpisodeInfo> _lessonEpisodeInfoList;

                // Keyed by chara, so one chara's lesson episodes from every program share a list
                // in master order.
                if (mLessonEpisodeInfo.TryGetValue(_lessonEpisodeInfo.charaId, out _lessonEpisodeInfoList))
                {
                    _lessonEpisodeInfoList.Add(_lessonEpisodeInfo);
                    mLessonEpisodeInfo[_lessonEpisodeInfo.charaId] = _lessonEpisodeInfoList;
                }
                else
                {
                    mLessonEpisodeInfo.Add(_lessonEpisodeInfo.charaId, new List<LessonEpisodeInfo> { _lessonEpisodeInfo });
                }

                //初期表示ソロレッスンは、同じ主演でも、ソロレッスンIDが変わるので合致する方に変更する
                if (_jumpPlay == false)
                {
                    //ソロレッスン進行であって、jsonと後でとってきたナンバリングが一致する場合。かつ、対象キャラとEpisodeから飛んできた時だけ。
                    if (storyInitial == (int)StoryPageType.Mini02 && _lessonEpisodeInfo.programId == storyProgramId && _lessonEpisodeInfo.lessonId == storyInitialId && GlobalStoryCharaId == _lessonEpisodeInfo.charaId)
                    {
                        // All four must match: page Mini02, program equal to storyProgramId,
                        // lesson equal to storyInitialId, and chara equal to GlobalStoryCharaId.
                        // Example: program 3, lesson 8 and chara 21 turn storyInitialId 8 into 21.
                        storyInitialId = _lessonEpisodeInfo.charaId;
                        _jumpPlay = true;
                        AppGlobalManager.SetInt("AppSceneStory_storyInitialId", storyInitialId);
                    }
                }
            }
        }
    }

    /// <summary>しおり最大所持数チェック用クラス</summary>
    public List<ItemEventInfoRootObject> itemEventInfos { get; set; }

    /// <summary>
    /// Rebuilds all event story data from scratch; it is called from FromInit and again from
    /// UpdateStoryList.
    /// </summary>
    void setEventStoryInfo()
    {

        //ユーザーの情報と合わせて展開していく
        Dictionary<int, Dictionary<int, bool>> tempList = new Dictionary<int, Dictionary<int, bool>>();
        if (SysUser.Instance.u_story_event_episode != null)
        {
            for (int i = 0, max = SysUser.Instance.u_story_event_episode.Length; i < max; i++)
            {
                int _eventStoryId = SysUser.Instance.u_story_event_episode[i].event_story_id;
                int _episodeId = SysUser.Instance.u_story_event_episode[i].event_story_episode_id;
                bool _readFlag = false;

                if (SysUser.Instance.u_story_event_episode[i].read_flag == (int)SysDef.StoryReadFlag.Read)
                {
                    _readFlag = true;
                }

                Dictionary<int, bool> _episodeDic;
                if (tempList.TryGetValue(_eventStoryId, out _episodeDic))
                {
                    // Add throws ArgumentException if the user data holds the same event story and
                    // episode twice.
                    _episodeDic.Add(_episodeId, _readFlag);
                    tempList[_eventStoryId] = _episodeDic;
                }
                else
                {
                    _episodeDic = new Dictionary<int, bool>() { { _episodeId, _readFlag } };
                    tempList.Add(_eventStoryId, _episodeDic);
                }
            }
        }

        //イベントストーリーをマスタから
        Dictionary<int, MEventObject> _dic = new Dictionary<int, MEventObject>();
        {
            // _dic maps each event story id to the master event linked to it, limited to events
            // whose ended flag is False.
            if (SysMaster.Instance.m_event != null)
            {
                for (int i = 0, max = SysMaster.Instance.m_event.Length; i < max; i++)
                {
                    var _obj = SysMaster.Instance.m_event[i];

                    if (_obj.event_ed_flag == (int)SysDef.TrueFalse.False) //終了していない
                    {
                        if (_obj.event_story_id != null) //紐づくストーリーIDがある
                        {
                            // Add throws if two events that have not ended are linked to the same
                            // event story id.
                            _dic.Add((int)_obj.event_story_id, _obj);
                        }
                    }
                }
            }
        }




        //マスターの情報を表示用に変換
        mEventStorInfoList = new Dictionary<int, EventStorInfo>();
        if (SysMaster.Instance.m_story_event != null)
        {
            for (int i = 0, max = SysMaster.Instance.m_story_event.Length; i < max; i++)
            {
                var _obj = SysMaster.Instance.m_story_event[i];

                EventStorInfo _eventStorInfo = new EventStorInfo();

                _eventStorInfo.eventStoryId = _obj.event_story_id;
                _eventStorInfo.eventStoryNameId = _obj.event_story_name_id;
                _eventStorInfo.bookmarkOpenFlag = _obj.bookmark_open_flag == (int)SysDef.TrueFalse.True;
                _eventStorInfo.opDate = _obj.op_date;
                // Every event story starts out ended; only a linked event that has not ended
                // clears the flag and supplies eventNameId, which otherwise stays null.
                _eventStorInfo.eventEndFlag = true;
                MEventObject _event;
                if (_dic.TryGetValue(_eventStorInfo.eventStoryId, out _event))
                {
                    _eventStorInfo.eventEndFlag = false;
                    _eventStorInfo.eventNameId = _event.event_name_id;
                }

                // Keyed by event_story_id; a duplicate id in m_story_event makes Add throw.
                mEventStorInfoList.Add(_eventStorInfo.eventStoryId, _eventStorInfo);
            }
        }

        //エピソード部情報
        mEventStoryEpisodeInfo = new Dictionary<int, List<EventStoryEpisodeInfo>>();
        if (SysMaster.Instance.m_story_event_episode != null)
        {
            for (int i = 0, max = SysMaster.Instance.m_story_event_episode.Length; i < max; i++)
            {
                EventStoryEpisodeInfo _eventStoryEpisodeInfo = new EventStoryEpisodeInfo();

                _eventStoryEpisodeInfo.eventId = SysMaster.Instance.m_story_event_episode[i].event_story_id;
                _eventStoryEpisodeInfo.eventepisodeId = SysMaster.Instance.m_story_event_episode[i].event_story_episode_id;
                _eventStoryEpisodeInfo.eventepisodeNameId = SysMaster.Instance.m_story_event_episode[i].event_story_episode_name_id;
                _eventStoryEpisodeInfo.bookmarkItemId = SysMaster.Instance.m_story_event_episode[i].bookmark_item_id;
                _eventStoryEpisodeInfo.bookmarkConsumeNum = SysMaster.Instance.m_story_event_episode[i].bookmark_consume_num;
                _eventStoryEpisodeInfo.hideFlag = false;
                _eventStoryEpisodeInfo.openFlag = false;
                _eventStoryEpisodeInfo.readFlag = false;

                Dictionary<int, bool> _episodeDic;
                bool _readFlag;
                // Open only when the user owns the same event story and episode pair; readFlag
                // copies that pair's flag.
                if (tempList.TryGetValue(_eventStoryEpisodeInfo.eventId, out _episodeDic) && _episodeDic.TryGetValue(_eventStoryEpisodeInfo.eventepisodeId, out _readFlag))
                {
                    _eventStoryEpisodeInfo.openFlag = true;
                    _eventStoryEpisodeInfo.readFlag = _readFlag;
                }

                //情報を設定
                List<EventStoryEpisodeInfo> _eventStoryEpisodeInsoArray;
                // Episodes are grouped by event story id in master row order.
                if (mEventStoryEpisodeInfo.TryGetValue(_eventStoryEpisodeInfo.eventId, out _eventStoryEpisodeInsoArray))
                {
                    _eventStoryEpisodeInsoArray.Add(_eventStoryEpisodeInfo);
                    mEventStoryEpisodeInfo[_eventStoryEpisodeInfo.eventId] = _eventStoryEpisodeInsoArray;
                }
                else
                {
                    //setして追加
                    mEventStoryEpisodeInfo.Add(_eventStoryEpisodeInfo.eventId, new List<EventStoryEpisodeInfo> { _eventStoryEpisodeInfo });
                }
            }
        }
    }
}
