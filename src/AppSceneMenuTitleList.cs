/*
 * Drives the title-list menu scene through its lifecycle. On awake it attaches three manager
 * components and builds the tutorial helper. DownloadResource queues the scene prefabs, music,
 * tutorial and announce data, and the title textures the user currently wears. Init then loads
 * strings, sets up the shared static menu, creates the main UI and starts the music.
 * UnloadResource releases everything queued under TagName, plus the same string categories Init
 * loaded. Main exists only after Init, so UpdateStart must be called after it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/*!
  @brief  メインメニュー:称号一覧のシーン
*/
public class AppSceneMenuTitleList : AppScene<AppSceneMenuTitleList>, IAppScene
{
    #region タグ名
    public const string TagName = "TitleList";
    #endregion

    #region パス
    /// <summary>
    /// Every prefab the scene needs, all downloaded under TagName in one call, including the list
    /// item and the confirm-dialog prefab.
    /// </summary>
    public static string[] Path = new string[]
    {
        PathMain,
        PathItem,
        PathFooter,
        PathTitleBar,
        PathHeader,
        PathDialogConfirm
    };
    public const string PathItem    = "Prefab/UI/Menu/Menu_TitleList_Item.prefab";
    private const string PathMain       = "Prefab/UI/Menu/Menu_TitleList.prefab";
    private const string PathFooter     = "Prefab/UI/Footer/Footer.prefab";
    private const string PathTitleBar   = "Prefab/UI/Footer/TitleBar.prefab";
    private const string PathHeader     = "Prefab/UI/Footer/Header02.prefab";
    private const string PathDialogConfirm = "Prefab/UI/Menu/DialogContM_ConfirmTitle.prefab";
    #endregion

    #region パブリックメンバ変数
    public GameObject Footer { get; private set; }
    public GameObject TitleBar { get; private set; }
    public GameObject Header { get; private set; }
    public MenuTitleListMain Main { get; private set; }
    public MenuTitleListTutorialSub TutorialSub { get; private set; }
    #endregion

    #region プライベートメンバ変数
    #endregion


    #region プライベートメンバ関数
    /// <summary>
    /// Adds the title-list, data and announce managers to this scene object. TutorialSub is built
    /// here, so it already exists when DownloadResource and Init use it.
    /// </summary>
    protected override void onAwake()
    {
        //-----外
        this.gameObject.AddComponent<MenuTitleListManager>();
        this.gameObject.AddComponent<MenuTitleListDataManager>();
        this.gameObject.AddComponent<MenuTitleAnnounceManager>();
        //-----外

        TutorialSub = new MenuTitleListTutorialSub( TagName );
    }

    #region ロードやアンロード
    public void FromNext( AppScreen.ScreenType screen, Dictionary<string, object> args )
    {
    }

    /// <summary>
    /// Entering by jump is not handled: the assertion fires on every call. Next and back entries
    /// are accepted and do nothing.
    /// </summary>
    public void FromJump( AppScreen.ScreenType screen )
    {
        App.Assert( false, "FromJumpが未設定" );
    }

    public void FromBack( int enumId )
    {
    }

    public IEnumerator DownloadResource()
    {
        SysDownload.Download( Path, TagName );
        MonoSingleton<AppBgmManager>.Instance.MusicDownload();

        this.TutorialSub.DownloadResource();
        MenuTitleAnnounceManager.Instance.Download( TagName );

        // The first yield separates the shared downloads from the title textures, which depend on
        // the current user.
        yield return null;
        
        this.downloadTitleDefault();

        yield return null;
    }

    /// <summary>
    /// Queues title 0, the main title and, if set, the second title. Example: title_id 7 with no
    /// title_id2 queues titles 0 and 7 only.
    /// </summary>
    void downloadTitleDefault()
    {
        this.download( SysPath.GetTitle( 0 ) );
        this.download( SysPath.GetTitle( SysUser.Instance.title_id ) );
        if ( SysUser.Instance.title_id2.HasValue )
        {
            this.download( SysPath.GetTitle( SysUser.Instance.title_id2.Value ) );
        }
    }

    private void download( string path_ )
    {
        AppResourceManager.Download( path_, TagName );
    }

    /// <summary>
    /// StringCategory is the same array that initString loads, so loading and unloading always
    /// cover the same categories.
    /// </summary>
    public void UnloadResource()
    {
        AppTagManager.ReleaseTags( TagName );

        //effect の前にすると表示が消えることがあるのでここで文字列をアンロード
        SysString.UnloadCategory( StringCategory );

        MenuTitleAnnounceManager.Instance.UnLoadString();
    }

    static FixedStringAppCategory.ID[] StringCategory = new FixedStringAppCategory.ID[]
    {
        FixedStringAppCategory.ID.D_Title,
        FixedStringAppCategory.ID.D_TitleText,
        FixedStringAppCategory.ID.TitleList,
        FixedStringAppCategory.ID.D_Music,
        FixedStringAppCategory.ID.D_MusicDetail,
        FixedStringAppCategory.ID.D_MusicSummary,
        FixedStringAppCategory.ID.Present,
        FixedStringAppCategory.ID.Event,
        FixedStringAppCategory.ID.D_Event,

    };
    #endregion

    public IEnumerator Init()
    {
        MonoSingleton<StaticMenu>.Instance.AddBack( 1 );

        AppUICollider.On();

        // Steps the inner coroutine by hand and re-yields each value, so initString runs inside
        // this coroutine. It must finish before initMenu, which reads TitleList strings.
        IEnumerator loadString = this.initString();
        while ( loadString.MoveNext() )
        {
            yield return loadString.Current;
        }

        this.TutorialSub.Init();
        this.initMenu();
        this.initMain();

        yield return null;

        // The music starts one frame after the menu and main UI are set up. Main.Create runs last,
        // after the main object's onAwake.
        MonoSingleton<AppBgmManager>.Instance.PlayStart( AppBgmManager.BgmType.Cue11, false );

        this.Main.Create();
    }

    #region アプリ起動ごとに破棄しない文字列
    private IEnumerator initString()
    {
        IEnumerator announceLoad = MenuTitleAnnounceManager.Instance.LoadString();
        while ( announceLoad.MoveNext() )
        {
            yield return announceLoad.Current;
        }

        IEnumerator stringLoad = SysString.LoadCategory( StringCategory );
        while ( stringLoad.MoveNext() )
        {
            yield return stringLoad.Current;
        }

        yield return true;
    }
    #endregion

    #region Init
    private void initMenu()
    {
        // These four strings come from the TitleList category, which initString loads, so initMenu
        // must not run before it.
        MonoSingleton<StaticMenu>.Instance.SetTitleBarText(
            PrideRia.FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.TitleList, 1816 ),
            PrideRia.FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.TitleList, 1817),
            PrideRia.FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.TitleList, 1818 ),
            PrideRia.FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.TitleList, 1819 )
        );

        //左下の戻る系はメニュー共通処理なので外。

        System.Action<System.Action> animeOut = ( finish_ ) =>
        {
            AppUICollider.On(); // 遷移時の誤操作防止
            this.Main.Out( finish_ );
        };

        // Leaving through the shared menu first plays the main Out animation, then calls
        // StaticMenu.Finish once it completes.
        MonoSingleton<StaticMenu>.Instance.SetBeginDelegate( () =>
        {
            animeOut( MonoSingleton<StaticMenu>.Instance.Finish );
        } );


        // Page top also plays the Out animation and switches to Menu_Top only after it finishes.
        MonoSingleton<StaticMenu>.Instance.SetPageTop( () =>
        {
            animeOut( () =>
            {
                AppSceneManager.Next( AppScreen.ScreenType.Menu_Top );
            } );
        } );
    }

    void initMain()
    {
        GameObject mainObj = 
            AppUIManager.CreateInstance(
                PathMain,
                App.UI.Main,
                TagName );
                
        // Main is assigned only here, and its onAwake is called by hand right after the instance
        // is created. UpdateStart and both menu callbacks rely on this.
        this.Main = mainObj.GetComponent<MenuTitleListMain>();
        this.Main.onAwake();
    }
    #endregion

    public void UpdateStart()
    {
        // Calling this before Init leaves Main null.
        this.Main.onStart();
    }
    #endregion
}
