/*
 * Runs the jukebox scene from start to finish. DownloadResource requests sound, jacket and prefab
 * assets under TagName and fills MenuJukeboxDataManager with the player's music. Init loads the
 * string categories, registers the basic BGM cue sheet and builds the Menu_Jukebox panel.
 * UpdateStart then hands control to MenuJukeboxMain, and UnloadResource reverses the cue sheets,
 * string categories and tagged assets. The data, dialog and sound managers added in onAwake are
 * singletons shared with the dialog and list classes, and the music lists and favorite slots are
 * kept there. Static helpers load a jacket texture with a fallback image and clear saved favorite
 * slots that point to music the player does not own.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/**
 * 城・ジュークボックス.
 */
public class AppSceneMenuJukebox : AppScene<AppSceneMenuJukebox>, IAppScene
{
    /** タグ名 */
    public const string TagName = "Jukebox";

    /** 「DialogContW_MusicList_Item」プレハブのパス */
    private const string PathMusicListItem = "Prefab/UI/Menu/DialogContW_MusicList_Item.prefab";

    /** 「DialogContW_MusicList_Scroll」プレハブのパス */
    private const string PathMusicListScroll = "Prefab/UI/Menu/DialogContW_MusicList_Scroll.prefab";

    /**「Menu_Jukebox」プレハブのパス */
    private const string PathJukebox = "Prefab/UI/Menu/Menu_Jukebox.prefab";

    /** 「DialogBase_W」プレハブのパス */
    private const string PathDialogBaseW = "Prefab/UI/Dialog/DialogBase_W.prefab";

    /** ジャケット画像のベース  */
    private const string PathJacketBase = "Img/Jacket01/Jacket01_000.png";

    /** 「詳細を見る」ボタンプレハブのパス  */
    private const string PathDialogBtnSMi = "Prefab/UI/Dialog/DialogBtnS_Mi.prefab";

    /** 「Menu_Jukebox_Item」プレハブのパス */
    public const string PathJukeboxItem = "Prefab/UI/Menu/Menu_Jukebox_Item.prefab";

    /** 「DialogContW_MusicInfo」プレハブのパス */
    public const string PathMusicInfo = "Prefab/UI/Menu/DialogContW_MusicInfo.prefab";

    /** 「DialogContM_Text」プレハブのパス */
    public const string PathDialogContMText = "Prefab/UI/Dialog/DialogContM_Text.prefab";

    /** 「DialogContL_SetMusic」プレハブのパス */
    public const string PathDialogContLsSetMusic = "Prefab/UI/Menu/DialogContL_SetMusic.prefab";

    /** 「DialogContW_MusicList_Scroll」プレハブのパス  */
    public const string PathDialogContWMusicListScroll = "Prefab/UI/Menu/DialogContW_MusicList_Scroll.prefab";

    /** 「DialogContW_MusicList_Item」プレハブのパス  */
    public const string PathDialogContWMusicListItem = "Prefab/UI/Menu/DialogContW_MusicList_Item.prefab";

    /** 「DialogContM_FilterBtn6」プレハブのパス  */
    public const string PathDialogContMFilterBtn6 = "Prefab/UI/Dialog/DialogContM_FilterBtn6.prefab";

    /** 「Chr20_041_001」へのパス  */
    public const string PathImgIsuke = "Img/Chr20/Chr20_041_001.png";

    /** ナビのキュー名 */
    public const string naviCueName = "6";

    /* チュートリアル */
    private TutorialSubManager m_subTutorial;

    /* ジュークボックス */
    MenuJukeboxMain m_menuJukeboxMain;

    /* 文言格納クラス */
    public JukeboxString StringData;

    /* ジュークボックスの文字列を定義したenum群 */
    private FixedStringAppCategory.ID[] stringIdList = new FixedStringAppCategory.ID[]
    {
        FixedStringAppCategory.ID.Jukebox,
        FixedStringAppCategory.ID.D_Music,
        FixedStringAppCategory.ID.D_MusicSummary,
        FixedStringAppCategory.ID.D_MusicDetail,
        FixedStringAppCategory.ID.D_Error,
    };

    protected override void onAwake()
    {
        // Each manager is added only when its singleton instance is missing, and an existing one
        // is left as it is. So InitLocalData, which reads the three saved favorite slots, runs
        // only together with adding the data manager.
        if (MonoSingleton<MenuJukeboxDataManager>.Instance == null)
        {
            gameObject.AddComponent<MenuJukeboxDataManager>();
            MonoSingleton<MenuJukeboxDataManager>.Instance.InitLocalData();
        }
        if (MonoSingleton<MenuJukeboxDialogManager>.Instance == null)
        {
            gameObject.AddComponent<MenuJukeboxDialogManager>();
        }
        if (MonoSingleton<MenuJukeboxSoundManager>.Instance == null)
        {
            gameObject.AddComponent<MenuJukeboxSoundManager>();
        }
    }

    /**
     * 別のAppSceneから呼ばれる.
     * @param screen 移動先のスクリーン
     */
    public void FromNext(AppScreen.ScreenType screen, Dictionary<string, object> args)
    {
    }

    /**
     * 別のAppSceneに移動する時に呼ばれる.
     * @param screen 前のスクリーン
     */
    public void FromJump(AppScreen.ScreenType screen)
    {
    }

    /**
     * ブラウザバックで前の画面に戻ったとき.
     * @param enumId 戻り先のスクリーン
     */
    public void FromBack(int enumId)
    {
        ScreenType type = (ScreenType)enumId;

        // Only JukeboxTop is listed, and it does nothing, so coming back to any screen leaves the
        // scene state unchanged.
        switch (type)
        {
            case ScreenType.JukeboxTop:
                break;
        }
    }

    /**
     * 素材のダウンロード.
     */
	public IEnumerator DownloadResource()
    {
        //チュートリアル
        if (SysRequestTutorial.IsSub(TutorialSubDef.ScreenType.Jukebox))
        {
            // The sub-tutorial is created only here. When the Jukebox sub-tutorial is not due,
            // m_subTutorial stays null, and Init and inSubTutorial skip it.
            m_subTutorial = new TutorialSubManager(TutorialSubDef.ScreenType.Jukebox, TagName);
            m_subTutorial.DownloadResource();
        }

        //キューシート
        download(SysSound.GetBasicBgm().cueSheetAcbDownloadPath);
        download(SysSound.GetBasicBgm().cueSheetAwbDownloadPath);

        //キューシート(システムナビ)
        if (SysOption.IsOptionSystemVoice)
        {
            // The navi voice files are requested only when system voice is on. UnloadResource
            // checks the same option before it removes this cue sheet.
            download(SysSound.GetNaviVoice().cueSheetAcbDownloadPath);
            download(SysSound.GetNaviVoice().cueSheetAwbDownloadPath);
        }

        //プレイヤーのジュークボックスの曲リストの取得
        int len = SysUser.Instance.u_music.Length;
        for (int i = 0; i < len; i++)
        {

            // Each owned u_music entry becomes one Music record. The id and new flag come from
            // user data, and music_type comes from master data for the same id.
            var music = new MenuJukeboxDataManager.Music();
            music.music_id = SysUser.Instance.u_music[i].music_id;
            music.new_flag = SysUser.Instance.u_music[i].new_flag;
            music.music_type = SysMaster.GetMusicObject(music.music_id).music_type;
            // Dictionary.Add throws on a key it already holds. So each music_id must appear once
            // in u_music, and MusicList must not already contain it.
            MonoSingleton<MenuJukeboxDataManager>.Instance.MusicList.Add(SysUser.Instance.u_music[i].music_id, music);
            
            // One jacket is requested per owned music, under TagName, so GetJacketTextue can later
            // load it by id.
            download(SysPath.GetJacket(music.music_id));

            // Only a flag of exactly 1 counts as new. For example, flags 1, 0, 1 add the first and
            // third ids to NewMusicIdList, in u_music order.
            if (music.new_flag == 1)
            {
                MonoSingleton<MenuJukeboxDataManager>.Instance.NewMusicIdList.Add(music.music_id);
            }
        }

        //共通プレハブ
        string[] path = {
            PathMusicListItem,
            PathMusicListScroll,
            PathJukebox,
			PathDialogBaseW,
			PathJacketBase,
            PathDialogBtnSMi,
            PathJukeboxItem,
            PathMusicInfo,
            PathDialogContMText,
            PathDialogContLsSetMusic,
			PathDialogContWMusicListScroll,
			PathDialogContWMusicListItem,
			PathDialogContMFilterBtn6,
            PathImgIsuke,
        };

        // The shared prefabs and images go out in one batch under the same TagName as the single
        // downloads above. The one tag passed to ReleaseTags in UnloadResource therefore names all
        // of them.
        SysDownload.Download(path, TagName);

        // Nothing in this method waits for the downloads to complete; it yields a single frame
        // after requesting them.
        yield return null;
    }

    void download(string path)
    {
        AppResourceManager.Download(path, TagName);
    }

    /**
     * 素材のアンロード.
     */
    public void UnloadResource()
    {
        // An empty completion callback is passed, and the steps below run as soon as the call
        // returns.
        MonoSingleton<MenuJukeboxSoundManager>.Instance.StopAppCueSheet(() =>
        {
        });

        if (SysOption.IsOptionSystemVoice)
        {
            MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet(SysSound.GetNaviVoice().cueSheetName);
        }

        // Unloads the same categories that Init loads. Cmn, which FilterString reads, is not in
        // stringIdList and is not touched here.
        int len = stringIdList.Length;
        for (int i = 0; i < len; i++)
        {
            SysString.UnloadCategory(stringIdList[i]);
        }

        // Releases everything requested under TagName, including the per-music jackets and the
        // shared prefab batch.
        AppTagManager.ReleaseTags(TagName);
    }

    /**
     * 初期化が終わったら遷移する.
     */
    public IEnumerator Init()
    {
        // チュートリアル
        if (m_subTutorial != null)
        {
            m_subTutorial.Init();
        }

        //文言を取得
        int _stringCount = stringIdList.Length;
        // Categories load one at a time: each category is polled every frame until IsLoaded is
        // true before the next one is started. StringData can only be built after this loop,
        // because its constructors read from these categories.
        for (int i = 0; i < _stringCount; i++)
        {
            PrideRia.FixedStringManager.Instance.LoadCategoryAsync(stringIdList[i]);
            while (!PrideRia.FixedStringManager.Instance.IsLoaded(stringIdList[i]))
            {
                yield return null;
            }
        }

        //文言格納クラスの生成
        StringData = new JukeboxString();

        //BGMを止める
        MonoSingleton<AppBgmManager>.Instance.PlayStop();

        //キューシートの読み込みとプレイ
        var cueSheetName = SysSound.GetBasicBgm().cueSheetName;
        var cueSheetPath = SysSound.GetBasicBgm().cueSheetPath;
        // Registers the basic BGM cue sheet whose ACB and AWB files DownloadResource requested.
        // The current BGM is stopped first.
        var _appCueSheet = MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(cueSheetName, false, cueSheetPath);

        //MenuJukeboxMainの設定
        var jukebox = AppUIManager.CreateInstancePanel(PathJukebox, TagName);
        // m_menuJukeboxMain is assigned only here, so UpdateStart must not run before Init
        // completes.
        m_menuJukeboxMain = jukebox.GetComponent<MenuJukeboxMain>();

        //TitleBarの設定
        MonoSingleton<StaticMenu>.Instance.SetTitleBarText(StringData.TitleBar.Title, StringData.TitleBar.SlollText1, StringData.TitleBar.SlollText2, StringData.TitleBar.SlollText3);

        //各スクリプトの初めの処理
        m_menuJukeboxMain.OnAwake();

        yield return null;
    }

    public void UpdateStart()
    {
        // Passes inSubTutorial so that MenuJukeboxMain can route its continuation through the
        // sub-tutorial when one exists.
        m_menuJukeboxMain.OnStart(inSubTutorial);
    }

    void inSubTutorial(Action onFinishAction)
    {
        // When DownloadResource created a sub-tutorial, onFinishAction runs only after that
        // tutorial's In completes; otherwise it runs at once.
        if (m_subTutorial != null)
        {
            m_subTutorial.In(() => { onFinishAction(); }, true
             );
        }
        else
        {
            onFinishAction();
        }
    }

    #region static method
    /**
      * Textueの読み込み: ジャケット
      */
    public static Texture GetJacketTextue(int musicId_)
    {
        //ジャケット画像の設定
        Texture _texture = null;
        // Ids above 0 are formatted to at least three digits. For example, 7 gives
        // Jacket01_007.png and 1234 gives Jacket01_1234.png.
        if (musicId_ > 0)
        {
            _texture = AppResourceManager.Load<Texture>(string.Format("Img/Jacket01/Jacket01_{0:000}.png", musicId_), AppSceneMenuJukebox.TagName);
        }
        // PathJacketBase is used when the id is 0 or negative, or when the load returns null.
        // Empty favorite slots holding 0 therefore show this image.
        if (_texture == null)
        {
            _texture = AppResourceManager.Load<Texture>(PathJacketBase, AppSceneMenuJukebox.TagName);
        }

        return _texture;
    }
    #endregion

    #region 文言格納用クラス

    /**
     * ジュークボックスで使用する文言を格納するクラス.
     */
    public class JukeboxString
    {
        /** 絞り込み用文言格納クラスのインスタンス  */
        public FilterString Filter;

        /** タイトルバー用文言格納クラスのインスタンス  */
        public TitleBarString TitleBar;

        /// <summary>
        /// Both parts read fixed strings in their constructors. A JukeboxString keeps the text as
        /// it was when built, so it must be created after the categories are loaded.
        /// </summary>
        public JukeboxString()
        {
            TitleBar = new TitleBarString();
            Filter = new FilterString();
        }

        /**
         * タイトルバー用文言格納クラス.
         */
        public class TitleBarString
        {
            /** タイトル */
            public string Title;

            /** スクロール表示用1 */
            public string SlollText1;

            /** スクロール表示用2 */
            public string SlollText2;

            /** スクロール表示用3 */
            public string SlollText3;

            public TitleBarString()
            {
                Title = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Jukebox, 1828);
                SlollText1 = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Jukebox, 1829);
                SlollText2 = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Jukebox, 1830);
                SlollText3 = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Jukebox, 1831);
            }
        }

        /**
         * 絞り込み用文言格納クラス.
         */
        public class FilterString
        {
            /** ジャケットの絞り込み：ボーカル */
            public string FilterVocal;

            /** ジャケットの絞り込み：BGM */
            public string FilterBgm;

            /** ジャケットの絞り込み：すべて */
            public string FilterAll;

            public FilterString()
            {
                // FilterAll comes from the Cmn category, which stringIdList does not list. The
                // vocal and BGM labels come from the Jukebox category.
                FilterAll = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 173);
                FilterVocal = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Jukebox, 2053);
                FilterBgm = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Jukebox, 2054);
            }
        }
    }

    #endregion

    #region 独自実装

    /** シーンのパターン */
    public enum ScreenType
    {
        /** トップ画面遷移 */
        JukeboxTop,
    }

    #endregion


    /**
     * 保存されたお気に入り曲のうち、所持していない曲の設定を解除する.
     */

    public static void ConsistencyJukeBoxSaveData()
    {
        // Set whenever a slot is cleared. Save therefore runs at most once, and not at all when
        // every slot is valid.
        bool isSave = false;
        // The three slots are read straight from save data rather than from
        // MenuJukeboxDataManager, so this works without the scene's managers.
        Dictionary<string, int> dic = new Dictionary<string, int>{
            { SysOption.localKeyJukebox1, AppSaveDataManager.GetInt(SysOption.localKeyJukebox1) },
            { SysOption.localKeyJukebox2, AppSaveDataManager.GetInt(SysOption.localKeyJukebox2) },
            { SysOption.localKeyJukebox3, AppSaveDataManager.GetInt(SysOption.localKeyJukebox3) }};
        List<string> keyList = new List<string>(dic.Keys);
        int len = keyList.Count;
        for (int i = 0; i < len; i++)
        {
            string key = keyList[i];
            int musicId = dic[key];
            // A value of 0 or below means an empty slot and is left alone.
            if (0 < musicId)
            {
                // Without user music data no id can be confirmed, so every non-empty slot is reset
                // to 0.
                if (SysUser.Instance == null || SysUser.Instance.u_music == null)
                {
                    isSave = true;
                    AppSaveDataManager.SetInt(key, 0);
                    continue;
                }

                long id = musicId;
                int maxCount = SysUser.Instance.u_music.Length;
                Func<int, Comm.Core.Api.GenericObjects.User.UMusic.UMusicObject> getFunc = (int index) => { return SysUser.Instance.u_music[index]; };
                Func<Comm.Core.Api.GenericObjects.User.UMusic.UMusicObject, long> getIdFunc = (Comm.Core.Api.GenericObjects.User.UMusic.UMusicObject obj) => { return obj.music_id; };
                // Looks up the id in u_music through the given count, index accessor and id
                // accessor. A null result means the player does not own it. For example, saved
                // slots 12, 0 and 40 with only 12 owned keep 12, skip the 0, reset the third slot
                // to 0, and save once.
                var userMusic = Sys.GetBinarySearch(id, maxCount, getFunc, getIdFunc);
                if (userMusic == null)
                {
                    isSave = true;
                    AppSaveDataManager.SetInt(key, 0);
                    continue;
                }
            }
        }
        if (isSave)
        {
            AppSaveDataManager.Save();
        }
    }
}
