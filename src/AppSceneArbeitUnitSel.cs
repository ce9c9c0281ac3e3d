/// <summary>
/// Drives the ArbeitUnitSel screen: onAwake adds three manager components and a tutorial helper,
/// DownloadResource queues the data manager's list, the basic BGM's ACB and AWB files and the
/// tutorial's downloads, and Init loads seven string categories, sets the title bar, creates Main
/// from the prefab, starts music, then awaits the data manager's Create before Main.Create. A
/// sceneType of 82 in FromNext fetches the basic BGM cue sheet, so initBGM neither stops the
/// current BGM nor plays cue "1". UnloadResource stops that cue and resets Main's deck unless the
/// next screen is Arbeit_Game, then releases the tag and strings.
/// </summary>
public class AppSceneArbeitUnitSel : AppScene<AppSceneArbeitUnitSel>, IAppScene
{
    ///=============================================
    /// メンバ変数
    ///=============================================
    public const string TagName = "ArbeitUnitSel";
    /// <summary>BGMのキュー名</summary>
    private readonly string CueNameBGM = 1.ToString();
    /// <summary>CueSheetの宣言</summary>
    private AppCueSheet m_cueSheet;

    public ArbeitUnitSelMain Main { get; private set; } = null;
    public ArbeitUnitSelTutorialSub TutorialSub { get; private set; } = null;
    private static FixedStringAppCategory.ID[] StringCategory = new FixedStringAppCategory.ID[]{
        FixedStringAppCategory.ID.ArbeitUnitSel,
        FixedStringAppCategory.ID.ArbeitMain,
        FixedStringAppCategory.ID.D_ArbeitSpot,
        FixedStringAppCategory.ID.D_Item,
        FixedStringAppCategory.ID.D_ItemText,
        FixedStringAppCategory.ID.Event,
        FixedStringAppCategory.ID.Cmn,
    };

    protected override void onAwake()
    {
        this.transform.gameObject.AddComponent<ArbeitUnitSelManager>();
        this.transform.gameObject.AddComponent<ArbeitUnitSelDataManager>();
        this.transform.gameObject.AddComponent<ArbeitUnitSelItemManager>();

        TutorialSub = new ArbeitUnitSelTutorialSub(TagName);
    }

    /// <summary>その他から遷移時に呼ばれる</summary>
    /// <param name="screen">遷移元</param>
    /// <param name="args">遷移時引数情報</param>
    public void FromNext(AppScreen.ScreenType screen, System.Collections.Generic.Dictionary<string, object> args)
    {
        if(args == null)
        {
            return;
        }

        foreach (var pair in args)
        {
            switch(pair.Key)
            {
            case "sceneType":
                int sceneType = (int)pair.Value;
                if (sceneType == 82)
                {
                    m_cueSheet = MonoSingleton<AppCueSheetManager>.Instance.getCueSheet(SysSound.GetBasicBgm().cueSheetName);
                }
                break;
            default:
                break;
            }
         }
    }

    /// <summary>ジャンプ時に呼ばれる</summary>
    public void FromJump(AppScreen.ScreenType screen)
    {
        App.Assert(false,"FromJumpが未設定");
    }

    /// <summary>前画面からの復帰時に呼ばれる</summary>
    public void FromBack(int enumId)
    {
    }

    /// <summary>
    /// リソースのダウンロードリクエスト
    /// </summary>
    public System.Collections.IEnumerator DownloadResource()
    {
        SysDownload.Download(MonoSingleton<ArbeitUnitSelDataManager>.Instance.DownloadList(), TagName);
        SysDownload.DialogMemberChange(TagName);
        yield return null;
        download( SysSound.GetBasicBgm().cueSheetAcbDownloadPath );
        download( SysSound.GetBasicBgm().cueSheetAwbDownloadPath );
        yield return null;

        TutorialSub.DownloadResource();
    }

    private void download(string path)
    {
        AppResourceManager.Download( path, TagName, null );
    }
    /// <summary>
    /// 破棄時処理
    /// </summary>
    public void UnloadResource()
    {
        if ((AppSceneManager.NextScreen != AppScreen.ScreenType.Arbeit_Game))
        {
            if (m_cueSheet != null)
            {
                m_cueSheet.stop(CueNameBGM, false);
            }

            if (Main != null)
            {
                Main.Deck.Reset();
            }
        }
        AppTagManager.ReleaseTags(TagName);
        SysString.UnloadCategory(StringCategory);
    }

    /// <summary>
    /// 初期化
    /// </summary>
    public System.Collections.IEnumerator Init()
    {
        AppUICollider.On();

        var stringLoad = SysString.LoadCategory(StringCategory);
        while(stringLoad.MoveNext())
        {
            yield return stringLoad.Current;
        }

        initMenu();

        initMain();

        initBGM();
        yield return null;

        var create = initCreate();
        while (create.MoveNext())
        {
            yield return create.Current;
        }
    }

    /// <summary>
    /// メニュー
    /// </summary>
    private void initMenu()
    {
        MonoSingleton<StaticMenu>.Instance.SetTitleBarText(
            PrideRia.FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.ArbeitUnitSel, 1395 ),
            PrideRia.FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.ArbeitUnitSel, 1396 ),
            PrideRia.FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.ArbeitUnitSel, 1397 ),
            PrideRia.FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.ArbeitUnitSel, 1398 ) );

        MonoSingleton<StaticMenu>.Instance.SetBeginDelegate(
            delegate
            {
                Main.UIOut(
                    delegate
                    {
                        MonoSingleton<StaticMenu>.Instance.Finish();
                    }
                );
            }
            );
        
    }
    /// <summary>
    /// 本体初期化
    /// </summary>
    private void initMain()
    {
        var obj = AppUIManager.CreateInstance("Prefab/UI/ArbeitUnitSel/ArbeitUnitSel.prefab", App.UI.Main, TagName);
        Main = obj.GetComponent<ArbeitUnitSelMain>();
        Main.onAwake();
    }
    /// <summary>
    /// BGM
    /// </summary>
    private void initBGM()
    {
        if (m_cueSheet == null)
        {
            MonoSingleton<AppBgmManager>.Instance.PlayStop();
            m_cueSheet = MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(SysSound.GetBasicBgm().cueSheetName, false, SysSound.GetBasicBgm().cueSheetPath, null);
            m_cueSheet.playBgm(CueNameBGM, null);
        }
    }

    /// <summary>
    /// データ生成
    /// </summary>
    /// <returns></returns>
    private System.Collections.IEnumerator initCreate()
    {
        var dataload = MonoSingleton<ArbeitUnitSelDataManager>.Instance.Create();
        while(dataload.MoveNext())
        {
            yield return dataload.Current;
        }
        Main.Create(TagName);
    }

    public void UpdateStart()
    {
        Main.onStart();
    }
    
}
