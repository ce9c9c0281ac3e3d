/*
 * Runs the Arbeit play scene. onAwake attaches the manager components and enables multi-touch.
 * FromNext fills a SceneData with the area id and card list, from the tutorial when it is active
 * and otherwise from args. DownloadResource queues fixed assets, then data-dependent paths, then
 * character sounds. Init loads strings and builds UI, map with characters, sound, ArbeitMain and
 * ArbeitInGame in that order, because ArbeitMain takes Map and ArbeitInGame takes both.
 * UnloadResource undoes the touch, background and sound changes and releases everything under
 * TagName, and the Android back key returns to Arbeit_Top only when several conditions allow it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AppSceneArbeit : AppScene<AppSceneArbeit>, IAppScene
{
    public const string TagName = "Arbeit";

    /// <summary>
    /// The same array is loaded in Init and unloaded in UnloadResource.
    /// </summary>
    private static FixedStringAppCategory.ID[] StringCategory = new FixedStringAppCategory.ID[]
    {
        FixedStringAppCategory.ID.Dialog,
        FixedStringAppCategory.ID.ArbeitMain,
        FixedStringAppCategory.ID.D_ArbeitSpot,
    };

    /// <summary>
    /// Carries FromNext's arguments into ArbeitDataManager.Create and the map setup; areaId stays 0
    /// and cardNums null when args lack the keys.
    /// </summary>
    public class SceneData
    {
        public int areaId = 0;
        public long[] cardNums = null;
    }

    /// <summary>
    /// 持っているデータ
    /// </summary>
    private SceneData m_sceneData = null;


    // ----------------------------------------
    // 各リソース
    // ----------------------------------------

    /// <summary>
    /// ゴールや残りバーの最初に表示するやつ
    /// </summary>
    public ArbeitBeltMain BeltStart { get; private set; }
    /// <summary>
    /// ゴールや残りバーの最後に表示するやつ
    /// </summary>
    public ArbeitBeltMain BeltFinish { get; private set; }

    public GameObject TouchScreen { get; private set; }

    public ArbeitResultMain Result { get; private set; }

    public ArbeitMain Main { get; private set; }

    public ArbeitMapMain Map { get; private set; }

    public ArbeitInGame InGame { get; private set; }

    private Dictionary<GameObject, List<GameObject>> m_itemList = null;    //アイテム獲得演出に使用（演出が終わったら必ず消す）

    private AppCueSheet m_cueSheet;

    // ----------------------------------------
    // APPSCENE系メソッド
    // ----------------------------------------


    protected override void onAwake()
    {
        // Later methods reach these components through MonoSingleton<...>.Instance, so they are
        // attached before any download or init step runs.
        gameObject.AddComponent<ArbeitManager>();
        gameObject.AddComponent<ArbeitDataManager>();
        gameObject.AddComponent<ArbeitSoundManager>();
        gameObject.AddComponent<ArbeitFluxManager>();

        // カード移動用のタッチ管理クラス。
        gameObject.AddComponent<TouchManager>();

        // タップ判定に2点を使うので「マルチタッチを許可している」
        if (UICamera.first != null) { UICamera.first.allowMultiTouch = true; }
        if (UICamera.current != null) { UICamera.current.allowMultiTouch = true; }
    }

    public void FromNext(AppScreen.ScreenType screen, Dictionary<string, object> args)
    {
        m_sceneData = new SceneData();

        // In the tutorial the area is fixed to 1, cards come from ArbeitTutorialMain and args are
        // not read.
        if (ArbeitTutorialMain.IsTutorial())
        {
            m_sceneData.areaId = 1;
            m_sceneData.cardNums = ArbeitTutorialMain.GetCardNums();
        }
        else
        {
            // Outside the tutorial args must not be null; unknown keys are ignored, areaId must be
            // a boxed int, and a cardUnitNoList that is not a long[] becomes null through as.
            foreach (var pair in args)
            {
                switch (pair.Key)
                {
                    case "areaId":        m_sceneData.areaId = (int)pair.Value; break;
                    case "cardUnitNoList": m_sceneData.cardNums = pair.Value as long[]; break;
                }
            }
        }
    }

    public void FromJump(AppScreen.ScreenType screen)
    {
    }

    public void FromBack(int enumId)
    {
    }

    public IEnumerator DownloadResource()
    {
        // ----------------------------------------
        // 共通
        // ----------------------------------------
        SysDownload.Download(AppSceneArbeit.Path.Paths, TagName);
        yield return null;

        // ----------------------------------------
        // データリストに依存するもの。
        MonoSingleton<ArbeitDataManager>.Instance.Create(m_sceneData);
        var download = MonoSingleton<ArbeitDataManager>.Instance.DownloadPaths((paths) =>
        {
            SysDownload.Download(paths, TagName);
        });
        // The nested coroutine is stepped by hand and each value re-yielded, so the caller waits
        // on the same things; character sounds are queued only after it ends.
        while (download.MoveNext())
        {
            yield return download.Current;
        }

        // ----------------------------------------
        SysDownload.Download(MonoSingleton<ArbeitSoundManager>.Instance.DownloadPaths(MonoSingleton<ArbeitDataManager>.Instance.Chara.CharaIds), TagName);
    }

    public void UnloadResource()
    {
        // タップ判定に2点を使うので「マルチタッチを許可していた」が解除する。
        if (UICamera.first != null) { UICamera.first.allowMultiTouch = false; }
        if (UICamera.current != null) { UICamera.current.allowMultiTouch = false; }

        if (MonoSingleton<StaticMenu>.Instance != null)
        {
            MonoSingleton<StaticMenu>.Instance.BgOn();
        }

        // BGM is stopped only when the next screen is not Arbeit_Top; game BGM and result sounds
        // are stopped in every case before the sound manager is removed.
        if (AppSceneManager.NextScreen != AppScreen.ScreenType.Arbeit_Top
            && MonoSingleton<ArbeitSoundManager>.Instance != null
            && MonoSingleton<ArbeitSoundManager>.Instance.BGM != null)
        {
            // sp_212 以外は BGM を停止する。
            MonoSingleton<ArbeitSoundManager>.Instance.BGM.StopBGM();
        }

        // サウンド破棄
        if (MonoSingleton<ArbeitSoundManager>.Instance != null)
        {
            if (MonoSingleton<ArbeitSoundManager>.Instance.BGM != null)
            {
                MonoSingleton<ArbeitSoundManager>.Instance.BGM.StopGameBGM();
                MonoSingleton<ArbeitSoundManager>.Instance.BGM.StopResult();
            }
            MonoSingleton<ArbeitSoundManager>.Instance.Remove();
        }

        AppTagManager.ReleaseTags(TagName);

        SysString.UnloadCategory(StringCategory);
    }

    public IEnumerator Init()
    {
        AppUICollider.On();

        // Pairs with BgOn in UnloadResource.
        MonoSingleton<StaticMenu>.Instance.BgOff();

        // --------------------

        var stringLoad = SysString.LoadCategory(StringCategory);
        while (stringLoad.MoveNext())
        {
            yield return stringLoad.Current;
        }

        // --------------------

        initUI();
        yield return null;

        // --------------------
        var mapLoad  = initMap();
        // Both iterators are created first, but an iterator runs only on MoveNext, so map loading
        // completes before any sound loading starts.
        var soundLoad= initSound();
        while (mapLoad.MoveNext())
        {
            yield return mapLoad.Current;
        }
        while (soundLoad.MoveNext())
        {
            yield return soundLoad.Current;
        }
        yield return null;

        // --------------------

        initMain();
        // Runs after initMap because Main.onAwake takes Map.
        yield return null;

        // --------------------

        initInGame();

        // Registered last, after Main exists, because back_scene reads Main.IsBackOk.
        AndroidBackCheck();
    }

    /// <summary>
    /// Mainの初期化
    /// </summary>
    private void initMain()
    {
        GameObject mainObj = AppUIManager.CreateInstance("Prefab/UI/ArbeitMain/ArbeitMain.prefab", App.UI.Main, TagName);
        Main = mainObj.GetComponent<ArbeitMain>();
        Main.onAwake(Map);
    }

    /// <summary>
    /// マップ関連の処理
    /// </summary>
    private IEnumerator initMap()
    {
        // Size is computed from the Main UI panel before the map prefab is instantiated.
        ArbeitDisplaySize.Instance.CalculateSize(AppUIManager.GetPanel(App.UI.Main).gameObject);

        // マップ
        GameObject mapObj = AppUIManager.CreateInstance("Prefab/3D/ArbeitMain/Map/Map.prefab", App.UI.D3D, TagName);
        // One frame passes after instantiation before the ArbeitMapMain component is read.
        yield return null;
        Map = mapObj.GetComponent<ArbeitMapMain>();
        // One area slot per entry in SpotList; for example 4 spots pass 4.
        var createLoad = Map.CreateAreaMap(m_sceneData.areaId, MonoSingleton<ArbeitDataManager>.Instance.Spot.SpotList.Count, MonoSingleton<ArbeitManager>.Instance.DisplayWidth, TagName);

        // キャラ
        var createChara = Map.Charactor.Setting(Map, MonoSingleton<ArbeitDataManager>.Instance.Chara.CardIds, TagName);

        // Character setup is created before stepping but starts only on its first MoveNext, so it
        // runs after the area map has finished.
        while (createLoad.MoveNext())
        {
            yield return createLoad.Current;
        }
        while (createChara.MoveNext())
        {
            yield return createChara.Current;
        }
    }

    /// <summary>
    /// UIの初期化
    /// </summary>
    private void initUI()
    {
        // Ui
        GameObject start = AppUIManager.CreateInstance("Prefab/UI/ArbeitMain/ArbeitMain_Start.prefab", App.UI.Main, TagName);
        GameObject finish = AppUIManager.CreateInstance("Prefab/UI/ArbeitMain/ArbeitMain_Finish.prefab", App.UI.Main, TagName);
        GameObject result = AppUIManager.CreateInstance("Prefab/UI/ArbeitMain/ArbeitMain_Result.prefab", App.UI.Main, TagName);
        TouchScreen = AppUIManager.CreateInstance("Prefab/UI/Dialog/TouchScreen.prefab", App.UI.Front, TagName);
        // All four objects are created hidden.
        BeltStart = start.GetComponent<ArbeitBeltMain>();
        BeltFinish = finish.GetComponent<ArbeitBeltMain>();
        Result = result.GetComponent<ArbeitResultMain>();
        BeltStart.Active(false);
        BeltFinish.Active(false);
        Result.gameObject.SetActive(false);
        TouchScreen.SetActive(false);
    }

    /// <summary>
    /// インゲーム関連の処理
    /// </summary>
    private void initInGame()
    {
        // Takes Main.Ui.tapLink and Map.LinkObj, so it must run after initMain and initMap.
        InGame = new ArbeitInGame(
            m_sceneData.areaId,
            Main.Ui.tapLink,
            this.gameObject,
            Map.LinkObj,
            TagName
        );
    }

    private IEnumerator initSound()
    {
        var load = MonoSingleton<ArbeitSoundManager>.Instance.Regist();
        while (load.MoveNext())
        {
            yield return load.Current;
        }

        // BGM再生
        if (!MonoSingleton<ArbeitSoundManager>.Instance.BGM.IsPlayBGM())
        {
            // The app-wide BGM is stopped and the Arbeit BGM started only when it is not already
            // playing, so a running BGM continues without a restart.
            MonoSingleton<AppBgmManager>.Instance.PlayStop();
            MonoSingleton<ArbeitSoundManager>.Instance.BGM.PlayBGM();
        }
    }

    private void download(string path_, Action<string> del_ = null)
    {
        AppResourceManager.Download(path_, TagName, del_);
    }

    /// <summary>
    /// 各クラスの初期化処理が終わった後の処理
    /// </summary>
    public void UpdateStart()
    {
        Main.onStart();
    }

    // ----------------------------------------
    // 共通処理
    // ----------------------------------------

    public void AndroidBackCheck()
    {
        // 内部でやってくれるので特に気にしなくていい
        AppAndroidBackManager.SetDelegate(back_scene);
    }

    private void back_scene()
    {
        // Back is acted on only when a dialog may open, ArbeitMain allows it and
        // main_tutorial_clear_flag is 1; otherwise the press does nothing here.
        if (AppAndroidBackManager.CanInDialog() && Main.IsBackOk && SysUser.Instance.main_tutorial_clear_flag == 1)
        {
            // 現在の音を止める
            MonoSingleton<AppBasicCueSheet>.Instance.ClosePlay();
            AppUICollider.On();

            AppSceneManager.Next(AppScreen.ScreenType.Arbeit_Top, new KeyValuePair<string, object>("sceneType", 82));//(int)ArbeitTop.SceneType.Intarval
        }
    }


    /// <summary>
    /// リソースに必要なパスをすべて、ここに記述しておく
    /// </summary>
    public static class Path
    {
        public const string Main = "Prefab/UI/ArbeitMain/ArbeitMain.prefab";
        public const string MainStart = "Prefab/UI/ArbeitMain/ArbeitMain_Start.prefab";
        public const string MainFinish = "Prefab/UI/ArbeitMain/ArbeitMain_Finish.prefab";
        public const string MainResult = "Prefab/UI/ArbeitMain/ArbeitMain_Result.prefab";
        public const string MainTarget = "Prefab/UI/ArbeitMain/ArbeitMain_Target.prefab";
        public const string ArbeitSdChr = "Prefab/3D/ArbeitMain/Obj/Arbeit_SdChr01.prefab";
        public const string Emo07 = "Prefab/3D/ShowMain/EmoIcon/EmoIcon07.prefab";
        public const string Emo12 = "Prefab/3D/ShowMain/EmoIcon/EmoIcon12.prefab";
        public const string TouchScreen = "Prefab/UI/Dialog/TouchScreen.prefab";
        public const string BeltWindow = "Prefab/UI/Dialog/Belt.prefab";
        public const string Balloon = "Prefab/UI/ShowMain/ShowMain_Balloon.prefab";
        // 3Dマップ
        public const string Map = "Prefab/3D/ArbeitMain/Map/Map.prefab";
        public const string EffectCoin = "Prefab/Effect/ArbeitMain/Eff_Coin01.prefab";
        public const string EffectTBox = "Prefab/Effect/ArbeitMain/Eff_Tbox01.prefab";
        public const string AssetMaster = "ScriptableObject/Arbeit/master.asset";
        public const string AssetTalkMaster = "ScriptableObject/Arbeit/Talk/talk_master.asset";
        /// <summary>
        /// Ids are zero-padded: GetSdChr(3) gives SdChr03.prefab and GetArea(5) gives
        /// area_005.asset.
        /// </summary>
        public static string GetSdChr(int idx_)
        {
            return string.Format("Prefab/3D/ShowMain/SdChr/SdChr{0:00}.prefab", idx_);
        }
        public static string GetArea(int areaId_)
        {
            return string.Format("ScriptableObject/Arbeit/Area/area_{0:000}.asset", areaId_);
        }
        public static string GetTalkArea(int areaId_)
        {
            return string.Format("ScriptableObject/Arbeit/Talk/talk_{0:000}.asset", areaId_);
        }
        public static string GetAreaEnv(int areaId_)
        {
            // {0:00} appears twice so the folder and file share the id: area 2 gives
            // Map02/Map02_AreaEnv.prefab.
            return string.Format("Prefab/3D/ArbeitMain/Map/Map{0:00}/Map{0:00}_AreaEnv.prefab", areaId_);
        }
        public static string GetAreaAudience(int areaId_)
        {
            return string.Format("Prefab/3D/ArbeitMain/Map/Map{0:00}/Map{0:00}_Audience.prefab", areaId_);
        }
        public static string GetAreaSpot(int areaId_, int spotNum_)
        {
            // GetAreaSpot(2, 3) gives Map02/Map02_Area03.prefab.
            return string.Format("Prefab/3D/ArbeitMain/Map/Map{0:00}/Map{0:00}_Area{1:00}.prefab", areaId_, spotNum_);
        }
        public static string GetSeqAct01(int seqId_)
        {
            return string.Format("Prefab/3D/ArbeitMain/Sequence/Arbeit_Act{0:000}_01.prefab", seqId_);
        }
        public static string GetSeqAct02(int seqId_)
        {
            return string.Format("Prefab/3D/ArbeitMain/Sequence/Arbeit_Act{0:000}_02.prefab", seqId_);
        }
        public static string GetSeqAct03(int seqId_)
        {
            return string.Format("Prefab/3D/ArbeitMain/Sequence/Arbeit_Act{0:000}_03.prefab", seqId_);
        }

        /// <summary>
        /// DownloadResource queues this list directly; the id-based builders above are not part of
        /// it.
        /// </summary>
        public static string[] Paths = new string[]
        {
            Path.Main,
            Path.MainStart,
            Path.MainFinish,
            Path.MainResult,
            Path.MainTarget,
            Path.Emo07,
            Path.Emo12,
            Path.TouchScreen,
            Path.BeltWindow,
            Path.Balloon,
            Path.Map,
            Path.EffectCoin,
            Path.EffectTBox,
            Path.AssetMaster,
            Path.AssetTalkMaster,
        };
    }
}
