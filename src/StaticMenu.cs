using UnityEngine;
using Comm.Api;
using Comm.Core.Api.GenericObjects.User.UCardMaterial;

//==========================================================
/// <summary>
/// スタティックなメニュー管理
/// </summary>
public class StaticMenu
	: MonoSingleton<StaticMenu>
{
	//==========================================================
	// CONST

	/// <summary>
	/// このスタティックなタグ名
	/// </summary>
	public const string TagName = "StaticMenu";
	/// <summary>
	/// 共通のヘッダー
	/// </summary>
	public const string PathCommonHeader      = "Prefab/UI/Footer/CommonHeader.prefab";
	/// <summary>
	/// 共通のマイページ用ヘッダー
	/// </summary>
	public const string PathCommonHeaderMypage = "Prefab/UI/Footer/CommonHeaderMypage.prefab";
	/// <summary>
	/// 共通のフッター
	/// </summary>
	public const string PathCommonFooter      = "Prefab/UI/Footer/CommonFooter.prefab";
	/// <summary>
	/// 共通のタイトルバー
	/// </summary>
	public const string PathCommonTitleBar    = "Prefab/UI/Footer/CommonTitleBar.prefab";
	/// <summary>
	/// 外枠タップのマスク
	/// </summary>
	public const string PathMaskOutSide       = "Prefab/UI/Dialog/Mask_OutSide.prefab";

	//==========================================================
	// VAL

	/// <summary>
	/// 共通ヘッダー
	/// </summary>
	CommonHeaderManager m_header = null;
	/// <summary>
	/// 共通ヘッダー(マイページ)
	/// </summary>
	CommonHeaderMypageManager m_headerMypage = null;
	/// <summary>
	/// 共通フッター
	/// </summary>
	CommonFooterManager m_footer = null;
	/// <summary>
	/// 共通タイトルバー
	/// </summary>
	CommonTitleBarManager m_titleBar = null;
	/// <summary>
	/// 共通の背景
	/// </summary>
	CommonBgManager m_bg = null;
	/// <summary>
	/// マスク(選択不能な部分を覆い隠す)
	/// </summary>
	GameObject m_mask = null;
	Procedure  m_proc = new Procedure();
	/// <summary>
	/// 終了後に行われる
	/// </summary>
	public System.Action NextSceneCallBack = null;
	/// <summary>
	/// 所持カードの種類の合計数
	/// </summary>
	int m_userCardNum         = 0;
	/// <summary>
	/// 所持プリズン用カードの合計数
	/// </summary>
	int m_userMaterialCardNum = 0;
	/// <summary>
	/// リクエスト前のダイヤ数
	/// </summary>
	int m_beforeDiamondCount  = 0;
	/// <summary>
	/// リクエスト前のチケット数
	/// </summary>
	int m_beforeTicketCount   = 0;
	/// <summary>
	/// リクエスト前のゴールド数
	/// </summary>
	int m_beforeCoinCount     = 0;

	//==========================================================
	// FUNC

	/// <summary>
	/// ログを出力する
	/// </summary>
	/// <param name="log">ログ</param>
	[System.Diagnostics.Conditional( "USE_LOG" )]
	public static void Log( string log )
	{
#if USE_LOG
		App.Log(	"<color=lime><b>[スタティックメニュー] "
						+ "</b></color>"
						+ log	);
#endif
	}

	/// <summary>
	/// 全てのタグをDownloadに登録する
	/// </summary>
	public static void Download()
	{
		CommonBgManager.Download( StaticMenu.TagName );
		SysDownload.Download( StaticMenu.PathCommonFooter, StaticMenu.TagName );
		SysDownload.Download( StaticMenu.PathCommonHeader, StaticMenu.TagName );
		SysDownload.Download( StaticMenu.PathCommonHeaderMypage, StaticMenu.TagName );
		SysDownload.Download( StaticMenu.PathCommonTitleBar, StaticMenu.TagName );
		SysDownload.Download( StaticMenu.PathMaskOutSide, StaticMenu.TagName );
	}
	/// <summary>
	/// 全てのリソースを破棄する
	/// </summary>
	public static void UnloadResource()
	{
		AppTagManager.ReleaseTags( StaticMenu.TagName );
		GameObject.Destroy( StaticMenu.Instance.gameObject );
		GameObject.Destroy( StaticMenu.Instance.m_bg.gameObject );
	}

	/// <summary>
	/// Request前に呼ばれる
	/// </summary>
	/// <param name="apiType">ApiType.</param>
	public void BeforeRequest( Comm.Api.enApiType apiType )
	{
		this.beforeRequest( apiType );
	}
	/// <summary>
	/// Request後に呼ばれる
	/// </summary>
	/// <param name="apiType">ApiType.</param>
	public void AfterRequest( Comm.Api.enApiType apiType )
	{
		this.afterRequest( apiType );
	}

	/// <summary>
	/// 画面遷移を開始する際に呼ばれる
	/// 主にメニュー側が退場する時に呼ばれる
	/// </summary>
	public void SetBeginDelegate( System.Action nextSceneCallBack )
	{
		this.NextSceneCallBack = nextSceneCallBack;
	}
	/// <summary>
	/// 画面遷移が終了する際に呼ばれる
	/// </summary>
	public void Finish()
	{
		if( this.m_titleBar.Next != null )
			this.m_titleBar.Next();
		if( this.m_footer.Next   != null )
			this.m_footer.Next();
	}
	/// <summary>
	/// 画面遷移を実行する
	/// </summary>
	public void ChangeScene()
	{
		if( AppSceneManager.NextScreen
				== AppScreen.ScreenType.Story_Game )
			this.MaskOff();
		else
			this.MaskOn();
		if( AppSceneManager.CurrentScreen
				== AppScreen.ScreenType.Acting_Lesson_Game
			|| AppSceneManager.CurrentScreen
				== AppScreen.ScreenType.Story_Game
			|| AppSceneManager.NextScreen
				== AppScreen.ScreenType.Title_Top )
			FooterBadgeCheckStory();
		FooterBadgeCheckArbeit();
		this.m_footer.ChangeScene();
		this.m_header.ChangeScene();
		this.m_headerMypage.ChangeScene();
		this.m_titleBar.ChangeScene();
		this.m_bg.ChangeScene();
		this.NextSceneCallBack = null;
		this.m_footer.Next     = null;
		this.m_titleBar.Next   = null;
	}
	/// <summary>
	/// ヘッダーとタイトルバーを更新する
	/// </summary>
	public void Refresh()
	{
		this.m_header.OnUpdateOthers();
		this.m_headerMypage.OnUpdateOthers();
	}

	/// <summary>
	/// ヘッダーの表示
	/// </summary>
	/// <param name="headerType">ヘッダーが出ている状態を指定</param>
	/// <param name="finishDel">完了後に呼ぶ関数指定(引数：CommonHeader自身)</param>
	/// <param name="updateDel">一定時間ごとに呼び出される関数(引数：CommonHeader自身)</param>
	public void HeaderIn
		( AppScreen.HeaderType headerType,
		  GameObjectDelegate   finishDel = null,
		  GameObjectDelegate   updateDel = null )
	{
		if(headerType != AppScreen.HeaderType.Mypage){
			this.m_header.In( headerType, finishDel, updateDel );
		}else{
			this.m_headerMypage.In( finishDel, updateDel );
		}
	}
	/// <summary>
	/// ヘッダーの非表示
	/// </summary>
	/// <param name="finishDel">完了後に呼ぶ関数指定(引数：CommonHeader自身)</param>
	/// <param name="updateDel">一定時間ごとに呼び出される関数(引数：CommonHeader自身)</param>
	public void HeaderOff( GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null )
	{
		this.m_header.Off( finishDel, updateDel );
		this.m_headerMypage.Off( finishDel, updateDel );
	}
	/// <summary>
	/// チケットの表示状態を切り替える
	/// </summary>
	/// <param name="type">切り替えタイプ</param>
	public void ChangeTicket( CommonHeaderManager.TicketType type )
	{
		this.m_header.ChangeTicket( type );
	}

	/// <summary>
	/// フッターのバッジ設定
	/// </summary>
	/// <param name="type">ボタンの種類</param>
	/// <param name="enable">有効化</param>
	/// <param name="badgeNum">バッチの表示数</param>
	public void FooterBadgeSetup( CommonFooterManager.ButtonType type, bool enable, int badgeNum = 1 )
	{
		this.m_footer.BadgeSetup( type, enable, badgeNum );
	}
	/// <summary>
	/// フッターのバッジをチェック(ストーリー)
	/// </summary>
	/// <param name="forceBadge">サーバーから取得したデータでなくとも、強制的にバッジを表示させる</param>
	public void FooterBadgeCheckStory( bool forceBadge = false )
	{
		this.m_footer.BadgeCheckStory( forceBadge );
	}
	/// <summary>
	/// フッターのバッジをチェック(アクティング)
	/// </summary>
	public void FooterBadgeCheckActing()
	{
		this.m_footer.BadgeCheckActing();
	}
	/// <summary>
	/// フッターのバッジをチェック(はたらく)
	/// </summary>
	public void FooterBadgeCheckArbeit()
	{
		this.m_footer.BadgeCheckArbeit();
	}
	/// <summary>
	/// フッターのバッジをチェック(スカウト)
	/// </summary>
	public void FooterBadgeCheckScout()
	{
		this.m_footer.BadgeCheckScout();
	}
	/// <summary>
	/// フッターのバッジをチェック(メニュー)
	/// </summary>
	public void FooterCampaignCheckMenu()
	{
		this.m_footer.CampaignCheckMenu();
	}
	/// <summary>
	/// ページトップボタンのアクティブ状態
	/// ページトップボタンを押された時の動作
	/// </summary>
	/// <param name="pageTopDelegate">Page top delegate.</param>
	public void SetPageTop( System.Action pageTopDelegate )
	{
		this.m_footer.JumpSceneTop = delegate()
		{
			this.ClearDelegate();
			if( pageTopDelegate != null )
				pageTopDelegate();
		};
	}
	/// <summary>
	/// フッターの現在の状態を返します
	/// </summary>
	public CommonFooterManager.CurrentFooter FooterState()
	{
		return this.m_footer.CurrentState;
	}

	/// <summary>
	/// タイトルバーのテキストセット
	/// パラメータがnullの場合は空白
	/// </summary>
	/// <param name="titleText">タイトルテキスト</param>
	/// <param name="infoText_1">説明テキスト</param>
	/// <param name="infoText_2">説明テキスト</param>
	/// <param name="infoText_3">説明テキスト</param>
	public void SetTitleBarText
		( string	titleText,
		  string	infoText_1,
		  string	infoText_2 = null,
		  string	infoText_3 = null	)
	{
		this.m_titleBar.SetText( titleText, infoText_1, infoText_2, infoText_3 );
	}
	/// <summary>
	/// タイトルバーの戻るボタンを押された時に呼ばれる
	/// 関数を追加
	/// </summary>
	/// <param name="areaBackDelegate">関数</param>
	public void AddDelegate( System.Action areaBackDelegate )
	{
		this.m_titleBar.AddDelegate( areaBackDelegate );
	}
	/// <summary>
	/// タイトルバーの戻るボタンを押された時に呼ばれる
	/// 関数を全て解除
	/// </summary>
	public void ClearDelegate()
	{
		this.m_titleBar.ClearDelegateList();
	}
	// named enum_id for AddBack; the scene gets it back in FromBack
	public static class BackButtonKind { public const int Back = 0; }
	/// <summary>
	/// タイトルバーの戻るボタンで戻れるようにする
	/// </summary>
	/// <param name="screenType">遷移先画面タイプ ※未使用</param>
	public void AddBack( int enum_id = 0, AppScreen.ScreenType? screenType = null )
	{
		this.m_titleBar.AddBack( enum_id, screenType );
	}
	/// <summary>
	/// タイトルバーの戻り先を消す
	/// </summary>
	public void SubBack()
	{
		this.m_titleBar.SubBack();
	}
	/// <summary>
	/// タイトルバーを戻れない状態にする
	/// </summary>
	public void ClearBack()
	{
		this.m_titleBar.ClearBack();
	}
	/// <summary>
	/// 戻るボタンを押す
	/// </summary>
	public void Back()
	{
		this.m_titleBar.Back();
	}
	/// <summary>
	/// 戻れるかどうか
	/// </summary>
	public bool CanBack()
	{
		return this.m_titleBar.CanBack();
	}
	/// <summary>
	/// タイトルバーの現在の状態を返す
	/// </summary>
	public CommonTitleBarManager.CurrentState GetBarState()
	{
		return this.m_titleBar.State;
	}

	/// <summary>
	/// 背景をON(表示)
	/// </summary>
	public void BgOn()
	{
		this.m_bg.BgOn();
	}
	/// <summary>
	/// 背景のイベントをセットする
	/// </summary>
	/// <param name="event_id">定義済みイベントID(マスターデータCardEvents参照)</param>
	public void BgSetEvent( int event_id )
	{
		this.m_bg.BgSetEvent( event_id );
	}
	/// <summary>
	/// 背景をOFF(非表示)
	/// </summary>
	public void BgOff()
	{
		this.m_bg.BgOff();
	}
	/// <summary>
	/// 背景を自動判別し、Sys.TeamTypeをONにする
	/// ONにしない場合は黒背景だけが表示される
	/// </summary>
	/// <param name="teamType">表示する背景のタイプ</param>
	/// <param name="active">アクティブにするかどうか</param>
	public void BgChange( Sys.TeamType teamType, bool active )
	{
		this.m_bg.BgChange( teamType, active );
	}
	/// <summary>
	/// 背景画の品質を設定する
	/// </summary>
	/// <param name="isHigh">0でNORMAL、1でHIGHを指定</param>
	public void BgHighQuality( int isHigh )
	{
		this.m_bg.SetBgQuality( (CommonBgManager.BgQuality) isHigh );
	}

	/// <summary>
	/// マスクをかける
	/// </summary>
	public void MaskOn()
	{
		if( this.m_mask == null )
			return;
		if( !this.m_mask.activeSelf )
			this.m_mask.SetActive( true );
	}
	/// <summary>
	/// マスクをはずす
	/// </summary>
	public void MaskOff()
	{
		if( this.m_mask == null )
			return;
		if( this.m_mask.activeSelf )
			this.m_mask.SetActive( false );
	}

	//==========================================================
	// INIT

	/// <summary>
	/// 生成時に呼ばれる
	/// </summary>
	protected override void onAwake()
	{
		create();
		// フレーム更新
		m_proc.Func += this.m_header.OnUpdate;
		m_proc.Func += this.m_headerMypage.OnUpdate;
	}
	void Update()
	{
		m_proc.Func();
	}
	void FixedUpdate()
	{
		this.m_titleBar.OnFixedUpdate();
	}
	void create()
	{
		// 共通ヘッダー
		GameObject headerObj = AppUIManager.CreateInstance(
										StaticMenu.PathCommonHeader,
										App.UI.Footer,
										StaticMenu.TagName	);
		this.m_header = headerObj.GetComponent<CommonHeaderManager>();
		this.m_header.Init();
		// 共通ヘッダー(マイページ)
		GameObject headerMypageObj = AppUIManager.CreateInstance(
										StaticMenu.PathCommonHeaderMypage,
										App.UI.Footer,
										StaticMenu.TagName	);
		this.m_headerMypage = headerMypageObj.GetComponent<CommonHeaderMypageManager>();
		this.m_headerMypage.Init();
		// 共通フッター
		GameObject footerObj = AppUIManager.CreateInstance(
										StaticMenu.PathCommonFooter,
										App.UI.Footer,
										StaticMenu.TagName	);
		this.m_footer = footerObj.GetComponent<CommonFooterManager>();
		this.m_footer.Init();
		// 共通タイトルバー
		GameObject titleBarObj = AppUIManager.CreateInstance(
										StaticMenu.PathCommonTitleBar,
										App.UI.Footer,
										StaticMenu.TagName	);
		this.m_titleBar = titleBarObj.GetComponent<CommonTitleBarManager>();
		this.m_titleBar.Init();
		// 共通背景
		this.m_bg = NGUITools.AddChild<CommonBgManager>(
						AppUIManager.GetPanel( App.UI.Back ).gameObject );
		this.m_bg.Init();
	}

	//==========================================================

	void beforeRequest( Comm.Api.enApiType apiType )
	{
		this.m_userCardNum         = 0;
		this.m_userMaterialCardNum = 0;
		// 存在しない場合
		if( SysUser.Instance == null )
			return;
		// ストレージ移動の場合はスルー
		if( apiType != Comm.Api.enApiType.CardstorageMove )
		{
			// カード
			if( SysUser.Instance.u_card != null )
				this.m_userCardNum = SysUser.Instance.u_card.Length;
			// カード　プリズン用
			if( SysUser.Instance.u_card_material != null )
			{
				for( int n = SysUser.Instance.u_card_material.Length, i = 0; i < n; i++ )
				{
					UCardMaterialObject obj
						= SysUser.Instance.u_card_material[i];
					if( obj != null )
						this.m_userMaterialCardNum += obj.num;
				}
			}
		}

		// ステータス
		if( SysUser.Instance.u_status != null )
		{
			this.m_beforeDiamondCount = SysUser.DiamondCount;
			this.m_beforeTicketCount  = SysUser.TicketCount;
			this.m_beforeCoinCount    = SysUser.CoinCount;
		}
	}
	void afterRequest( Comm.Api.enApiType apiType )
	{
		// 存在しない場合
		if( SysUser.Instance == null )
			return;
		// ストレージ移動の場合はスルー
		if( apiType != Comm.Api.enApiType.CardstorageMove )
		{
			// カード
			if( SysUser.Instance.u_card != null )
			{
				// バッジ
				if( this.m_userCardNum < SysUser.Instance.u_card.Length )
				{
					this.FooterBadgeSetup( CommonFooterManager.ButtonType.Member, true, 1 );
					this.FooterBadgeCheckStory();
				}
			}
			// カード　プリズン用
			if( SysUser.Instance.u_card_material != null )
			{
				int num = 0;
				for( int n = SysUser.Instance.u_card_material.Length, i = 0; i < n; i++ )
				{
					UCardMaterialObject obj
						= SysUser.Instance.u_card_material[i];
					if( obj != null )
						num += obj.num;
				}
				// バッジ
				if( this.m_userMaterialCardNum < num )
					this.FooterBadgeSetup( CommonFooterManager.ButtonType.Member, true, 1 );
			}
		}

		// ステータス
		if( SysUser.Instance.u_status != null )
		{
			// バッジ
			if(		SysUser.DiamondCount != this.m_beforeDiamondCount
				||	SysUser.TicketCount  != this.m_beforeTicketCount
				||	SysUser.CoinCount    != this.m_beforeCoinCount	)
			{
				this.Refresh();
			}
		}
	}
}

//EOF
