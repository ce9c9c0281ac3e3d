/*
 * Drives the Menu scene's lifecycle. DownloadResource queues prefabs, sound cue sheets, an
 * optional favourite-card icon and the title-screen backgrounds the user may choose, all tagged
 * "Menu". Init loads the scene's string categories, creates the menu UI and calls its OnAwake, and
 * UpdateStart then calls its OnStart. UnloadResource releases that tag, the voice cue sheet and
 * the string category. The In* methods build each dialog on first use, keep it in a field and
 * afterwards only show it again; InOption needs DownloadResource to have filled
 * m_titleScreenIdList before its first call.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

public class AppSceneMenu : AppScene<AppSceneMenu> , IAppScene {
	
	#region Tag・Path
	/// <summary>
	/// Tag passed with every download and UI instance created in this class, and the one
	/// UnloadResource hands to AppTagManager.ReleaseTags.
	/// </summary>
	public const string TagName = "Menu";
	//メニュー全般
	const string PathMenu = "Prefab/UI/Menu/Menu.prefab";

	//オプションダイアログ
	const string PathOption = "Prefab/UI/Menu/DialogContW_Option.prefab";

	//サポートダイアログ
	const string PathSupport = "Prefab/UI/Menu/DialogContW_Support.prefab";

    //お問い合わせダイアログ
    const string PathContact = "Prefab/UI/Menu/DialogContL_Contact.prefab";

    //称号変更ダイアログ
    public const string PathTitleScreenScroll = "Prefab/UI/Menu/DialogContW_TitleScreen_Scroll.prefab";
    public const string PathTitleScreenItem = "Prefab/UI/Menu/DialogContW_TitleScreen_Item.prefab";

    public const string PathVolumeAsset = "ScriptableObject/Menu/Option/Volume.asset";
	#endregion

    #region property
    /// <summary>
    /// Created in Init as a child of this scene object; the movie-download and cache-clear dialogs
    /// are created against it.
    /// </summary>
    public LoadingRequestObject LoadingRequestObj { get; private set; }
    #endregion

    #region AppSceneメソッド
    GameObject m_menu;

    MenuMain m_menuMain;

    /// <summary>
    /// Ids of the backgrounds the user may pick, built in DownloadResource and passed to the option
    /// dialog's OnAwake.
    /// </summary>
    List<int> m_titleScreenIdList;

    protected override void onAwake()
    {
    }
    public void FromNext(AppScreen.ScreenType screen, Dictionary<string, object> args)
    {
    }

    public void FromJump(AppScreen.ScreenType screen)
    {
    }

    public void FromBack(int enumId)
    {
    }

    //リソースのダウンロード
    public IEnumerator DownloadResource()
    {
        string[] Path = new string[] {
			PathMenu,
			PathOption,
			PathSupport,
            PathContact,
            SysSound.GetBasicBgm().cueSheetAcbDownloadPath,
            SysSound.GetBasicBgm().cueSheetAwbDownloadPath,
            SysSound.GetVolumeVoice().cueSheetAcbDownloadPath,
            SysSound.GetVolumeVoice().cueSheetAwbDownloadPath,       
		};

        SysDownload.Download(Path, TagName);

        // The favourite-card icon is fetched only when LobiManager exists and the user has at
        // least one favourite deck; it is the icon of the first deck's card_no_1.
        if (MonoSingleton<LobiManager>.Instance != null)
        {
            if ((SysUser.Instance != null) && (SysUser.Instance.u_deck_favorite.Length > 0))
            {
                int user_deck_favorite_card_id = SysUser.GetCardObject(SysUser.Instance.u_deck_favorite[0].card_no_1).card_id;
                SysDownload.Download(SysPath.GetCardLobiIcon(user_deck_favorite_card_id), TagName);
            }
        }

        //プレイリストのダンロードが終わったら開くように
        MonoSingleton<AppBgmManager>.Instance.MusicDownload();

        download(PathTitleScreenScroll);
        download(PathTitleScreenItem);
        download(PathVolumeAsset);

        // Rebuilt on every call, so the list follows the user's current clear progress.
        m_titleScreenIdList = new List<int>();

        if( SysMaster.Instance.m_option_background != null )
        {
            // i holds the table length and j walks every row.
            for( int i = SysMaster.Instance.m_option_background.Length , j = 0 ; j  < i ; j ++ )
            {
                int type = SysMaster.Instance.m_option_background[ j ].get_type;
                int? consitionID = SysMaster.Instance.m_option_background[ j ].option_id1;
                int backgroundID = SysMaster.Instance.m_option_background[ j ].prefab_id;

                switch( type )
                {
                    // Type 1 backgrounds are offered without any condition.
                    case 1:
                        download( SysPath.GetTitleScreen( backgroundID ) );
                        m_titleScreenIdList.Add( backgroundID );
                        break;
                    case 2:
                        // Type 2 is offered once the cleared section reaches option_id1, e.g.
                        // option_id1 5 with clear_section_id 7 adds it, 4 would not; a null
                        // option_id1 makes the lifted comparison false, so that row is skipped.
                        if( consitionID <= SysUser.Instance.clear_section_id )
                        {
                            download( SysPath.GetTitleScreen( backgroundID ) );
                            m_titleScreenIdList.Add( backgroundID );
                        }
                        break;
                }
            }
        }
        // Nothing queued above is waited on here; this single yield is the only point where the
        // coroutine pauses.
        yield return null;
    }

    void download( string path )
    {
        AppResourceManager.Download( path, TagName );
    }

    //リソースの解放
    public void UnloadResource()
    {  
        AppTagManager.ReleaseTags(TagName);
		MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet( SysSound.GetVolumeVoice().cueSheetName );

        SysString.UnloadCategory(SysString.Category_AppSceneMenu);
    }

    //遷移後に初期化
    public IEnumerator Init()
    {
        // Blocks UI input while the scene sets up; colliders are turned off again later, e.g. by
        // MenuAlbumMain.inAnimation.
        AppUICollider.On();

        MonoSingleton<StaticMenu>.Instance.AddBack(0);
        LobiManager.UpdateLobiIcon();
        MonoSingleton<AppBgmManager>.Instance.PlayStart(AppBgmManager.BgmType.Cue11);

        //文字列カテゴリを読み込み
        FixedStringAppCategory.ID[] category = SysString.Category_AppSceneMenu;

        int count = category.Length;
        // Categories load one at a time, each polled every frame until loaded before the next
        // starts, so the menu UI below is created only after all of them are available.
        for (int i = 0; i < count; i++)
        {
            PrideRia.FixedStringManager.Instance.LoadCategoryAsync(category[i]);

            while (!PrideRia.FixedStringManager.Instance.IsLoaded(category[i]))
            {
                yield return null;
            }
        }

        //Download対象外
		GameObject go = new GameObject ("LoadingRequest");
		// Parented to the scene object so Unity destroys it along with the scene object.
		go.transform.parent = transform;
		LoadingRequestObj = go.AddComponent<LoadingRequestObject> ();

        // Created under App.UI.Main with the Menu tag; its OnAwake runs now and its OnStart waits
        // for UpdateStart.
        m_menu = AppUIManager.CreateInstance(PathMenu, App.UI.Main, TagName);
        m_menuMain = m_menu.GetComponent<MenuMain>();

        m_menuMain.OnAwake();

        yield return null;
  	}

    /// <summary>
    /// Needs Init to have completed, since m_menuMain is only set there.
    /// </summary>
    public void UpdateStart()
    {
        m_menuMain.OnStart();
    }

    #endregion

    #region static メソッド　CSVに書いた文字の読み込み
    //タイトルバー変更
    public static void SetTitleBar()
    {
        // Does nothing when the StaticMenu singleton is absent.
        if (MonoSingleton<StaticMenu>.Instance != null)
        {
            MonoSingleton<StaticMenu>.Instance.SetTitleBarText(
      		SysString.GetMenu(1785),
      		SysString.GetMenu(1786),
      		SysString.GetMenu(1787),
			SysString.GetMenu(1788)
      		);
        }
    }
    #endregion

    #region static メソッド　遷移処理
    static void nextMovie()
    {
        // Passes Menu_Top under the nextScreen key to the movie screen.
        var args = new KeyValuePair<string, object>[]
        {
            new KeyValuePair<string, object>( "nextScreen", AppScreen.ScreenType.Menu_Top ),
        };
		AppSceneManager.Next(AppScreen.ScreenType.Menu_Movie_Game, args);
    }
    #endregion

    #region static メソッド　ダイアログ

    UIDialogSupport m_supportDialog; 
    public void InSupport()
	{	
		// Built on the first call and reused afterwards.
		if( m_supportDialog == null )
		{
			m_supportDialog = UIDialogManager.CreateSupport( null, App.UI.Front, TagName);
		}
		m_supportDialog.In();
	}


    UIDialog m_optionDialog;
    DialogContWOptionMain m_optionMain;
    public void InOption()
	{
		if( m_optionDialog == null )
		{
			// Cancel closes the dialog and reverts the option values once the close completes; OK
			// applies the values first and closes only when SetOptionValue calls back.
			m_optionDialog = UIDialogManager.Create(  
                UIDialog.Window.Wide, UIDialog.Icon.None, "",
                "Prefab/UI/Menu/DialogContW_Option", 
			    UIDialog.Button.S_Ne_Po,
               SysString.Cancel,
			    obj => 
                {
                    m_optionDialog.Out( obj2 => m_optionMain.CanselOptionValue() );
                },
                SysString.OK, 
                obj => 
                {
                    m_optionMain.SetOptionValue( () => m_optionDialog.Out() );
                },
				App.UI.Front, TagName);
            
            m_optionMain = m_optionDialog.ui.GetComponent<DialogContWOptionMain>();
            // OnAwake runs once when the dialog is built, while OnInit below runs on every open.
            m_optionMain.OnAwake( m_titleScreenIdList );

            // Hides the dialog's title text.
            m_optionDialog.GetComponent<UIDialog>().title.gameObject.SetActive( false );
		}
        m_optionDialog.In();
        m_optionMain.OnInit();
	}


    UIDialog m_titleBackDialog;
    public void InTitleBack( System.Action onOk )
    {
        if( m_titleBackDialog == null )
        {
            // Caution dialog: Cancel only closes it, and OK closes it and then calls onOk, if one
            // was given, once the close completes.
            m_titleBackDialog = UIDialogManager.Create(
                UIDialog.Window.Small, UIDialog.Icon.Caution, SysString.GetOption(2130),
                "Prefab/UI/Dialog/DialogContS_Text",
                UIDialog.Button.S_Ne_Po,
                SysString.Cancel,
                obj => m_titleBackDialog.Out(),
                null,
                null,

                SysString.OK,
                obj => m_titleBackDialog.Out( obj_2 => 
                    { 
                        if( onOk != null ) onOk();
                    }),
                App.UI.Fore, TagName
            );

            m_titleBackDialog.ui.GetComponent<UIDialogText>().label.text = SysString.GetOption(2132);
        }

        m_titleBackDialog.In();
    }

    TitleDialogMovieDownload m_dialogMovieDownload;
    public void InMovieDialog()
	{
		// If the movie is already downloaded, no dialog is shown and the movie screen opens
		// straight away.
		if (!AppResourceManager.IsDownloaded (AppSceneMovie.MoviePath)) {
			if (m_dialogMovieDownload == null) {
				// The dialog is handed over through a callback, which stores it and sets nextMovie
				// as its continuation; later calls show the stored dialog again.
				TitleDialogMovieDownload.CreateIn( AppScene<AppSceneMenu>.Instance.LoadingRequestObj, TagName, 
                    ( ui ) =>
                    {
                        m_dialogMovieDownload = ui;
                        m_dialogMovieDownload.NextDel = nextMovie;
                    }
                );
			}
            else{
                m_dialogMovieDownload.Dialog.In();
            }
		} else {
			nextMovie();
		}
	}

    TitleDialogCacheClear m_dialogCacheClear;
    public void InCacheClearDialog()
    {
        if( m_dialogCacheClear == null )
        {
            // The dialog is handed over through a callback that stores it; later calls only show
            // it again.
            TitleDialogCacheClear.CreateIn( AppScene<AppSceneMenu>.Instance.LoadingRequestObj, TagName, 
                ( ui ) =>
                {
                    m_dialogCacheClear = ui;
                }
            );
        }
        else
        {
            m_dialogCacheClear.Dialog.In();
        }
    }

    UIDialogWebView m_webViewDialog;
    public void InHelpDialog()
    {
        if ( m_webViewDialog == null )
        {
            // Built once; the press callback is registered only if AppWebViewManager exists at
            // that moment.
            m_webViewDialog = UIDialogManager.CreateWebView(null, 12, TagName, string.Empty);
			if (AppWebViewManager.Instance != null)
			{
				// Any press the web view reports closes the dialog and then hides the web view
				// once the close completes.
				Action<System.UInt64, string, object> hideDelegate = ( id, type, pressObj ) =>
				{
						// メニューへのリンク
						m_webViewDialog.Out(ignored => AppWebViewManager.WebViewHide());
				};

				AppWebViewManager.SetOnPressCallBack(hideDelegate);
			}
		}
        m_webViewDialog.In();
    }

    #endregion

    #region TEST　称号
    public class TestTitleClass
    {
        public int titleId;
        public int sectionId;
    }
    #endregion
}
