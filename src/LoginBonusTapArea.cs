/*
 * Drives the whole login bonus sequence from one tap collider. OnAwake reads which bonuses the
 * response holds, builds a touch-screen panel, either the rookie or the normal panel, and the
 * total and special panels when present, then hooks the collider. When the rookie or normal panel
 * shows everything, its OnCallBack plays the total dialog if any and then enables the touch
 * screen. Each panel's NextSceneCallBack hides it and moves on to the special bonuses, one per
 * limited entry, and finally to Mypage_Top.
 */
using UnityEngine;
using Comm.Core.Api.Mypage;
using Mypage = Comm.Core.Api.Mypage.Mypage;

public class LoginBonusTapArea : MonoBehaviour
{
	public enum State
	{
        Rookie,
        Normal,
        Special,
		None,
	}
	
	private const string PathRookie   = "Prefab/UI/LoginBonus/LoginBonus_Rookie.prefab";
	private const string PathNormal   = "Prefab/UI/LoginBonus/LoginBonus_Normal.prefab";
	private const string PathTotal    = "Prefab/UI/LoginBonus/LoginBonus_Dialog.prefab";
	private const string PathSpecial  = "Prefab/UI/LoginBonus/LoginBonus_Special.prefab";
	private const string PathBg01     = "Prefab/3D/LoginBonus/LoginBonus_Bg01.prefab";
	private const string PathBg02     = "Prefab/3D/LoginBonus/LoginBonus_Bg02.prefab";
	private const string PathTouchScreen = "Prefab/UI/Dialog/TouchScreen.prefab";

	[Header("コライダー")]
	[SerializeField]
	private BoxCollider m_collider;
	
	private TouchScreen m_touchScreen;

	#region StateScript
	private LoginBonusRookie m_rookie;

	private LoginBonusNormal m_normal;

	private LoginBonusTotal m_total;
	
	private LoginBonusSpecial m_special;
	#endregion

    #region 背景
    private GameObject m_bg01;
    private GameObject m_bg02;
    #endregion

    #region 呼ばれるフラグ
    private bool m_isRookie;
    private bool m_isTotal;
    private bool m_isSpecial;
    #endregion
    
    /// <summary>
    /// 現在の状態
    /// </summary>
    private State m_currentState = State.None;

	#region MainFunction
	/// <summary>
	/// 初期化
	/// </summary>
	public void OnAwake()
	{
		Mypage.Response.Main response = AppSceneLoginBonus.Response;
		m_isRookie   = response.u_loginbonus_rookie.login_count.HasValue;
		m_isTotal    = response.u_loginbonus_just.login_count.HasValue;
		// Special counts only when the limited array has entries; a null or empty array skips the
		// special panels entirely.
		m_isSpecial  = (response.u_loginbonus_limited != null && response.u_loginbonus_limited.Length > 0);
		loadInitPrefab();
		setTapAreaEvent();
	}
	
	/// <summary>
	/// アニメーションの再生開始
	/// </summary>
	public void PlayAnime()
	{
        // Only rookie or normal starts here; total and special follow from their callbacks.
        if (m_isRookie)
        {
            startRookie();
        }
        else
        {
            startNormal();
        }
	}
	#endregion

	#region MainPrivate
	/// <summary>
	/// 初期化用のプレハブの読み込み
	/// </summary>
	private void loadInitPrefab()
	{
		// タッチをはじく用のやつ
		loadInitTouchScreen();
		
		// Rookie and normal are exclusive: only one of the two panels is built, and rookie wins
		// when both apply.
		if (m_isRookie)
		{
			loadInitRookie();
		}
		else
		{
			loadInitNormal();
		}
		
		if (m_isTotal)
		{
			loadInitTotal();
		}
		
		if (m_isSpecial)
		{
			loadInitSpecial();
		}
	}
	
	/// <summary>
	/// タップエリアにイベントを設定する
	/// </summary>
	private void setTapAreaEvent()
	{
		// Taps go to whichever panel is current; in None, before PlayAnime, they are ignored, and
		// the total dialog has no case here.
		UIEventListener.Get(m_collider.gameObject).onClick += delegate(GameObject go)
		{
			switch (m_currentState)
			{
			case State.Rookie:
				m_rookie.Tap();
				break;
			case State.Normal:
				m_normal.Tap();
				break;
			case State.Special:
				m_special.Tap();
				break;
			}
		};
	}
	#endregion

	#region Rookie
	/// <summary>
	/// ルーキー用のロード命令
	/// </summary>
	private void loadInitRookie()
	{
		m_bg01 = AppUIManager.CreateInstance(PathBg01, App.UI.D3D, AppSceneLoginBonus.TagName);
		m_bg01.SetActive(true);

		GameObject go = AppUIManager.CreateInstance(PathRookie, App.UI.Main, AppSceneLoginBonus.TagName);
		m_rookie = go.GetComponent<LoginBonusRookie>();
		
		// The panel stays hidden until startRookie; Init still runs on it while inactive.
		go.SetActive(false);
		m_rookie.NextSceneCallBack = afterRookie;
		// Runs when the rookie panel shows everything: with a total bonus the dialog plays first
		// and the touch screen is enabled only when it finishes.
		m_rookie.OnCallBack = ()=>
		{
            if (m_isTotal == true)
            {
				System.Action call = () =>
				{
					enableTouchScreen(true);
				};
                startTotal(call);
            }
            else
            {
                enableTouchScreen(true);
            }
		};
		
		m_rookie.Init();
	}

	/// <summary>
	/// ルーキー用の開始命令
	/// </summary>
	private void startRookie()
	{
		m_bg01.SetActive(true);
		m_rookie.gameObject.SetActive(true);
		
		m_currentState = State.Rookie;
		m_rookie.In();
	}

    /// <summary>
    /// ルーキーボーナス終了後
    /// </summary>
    private void afterRookie()
	{        
		// The touch screen is turned off while panels switch; the special panel's Init callback
		// turns it on again.
		enableTouchScreen( false );
		m_bg01.SetActive(false);
		m_rookie.gameObject.SetActive(false);

		if (m_isSpecial == true)
		{
			startSpecial();
		}
		else
		{
	        next();
		}
	}
	#endregion

	#region Normal
	/// <summary>
	/// ノーマル用のロード命令
	/// </summary>
	private void loadInitNormal()
	{
		m_bg02 = AppUIManager.CreateInstance(PathBg02, App.UI.D3D, AppSceneLoginBonus.TagName);
		m_bg02.SetActive(true);
		
		GameObject go = AppUIManager.CreateInstance(PathNormal, App.UI.Main, AppSceneLoginBonus.TagName);
		m_normal = go.GetComponent<LoginBonusNormal>();
		
		go.SetActive(false);
		m_normal.NextSceneCallBack = afterNormal;
		// After the total dialog finishes, the normal panel's counter is refreshed as well as the
		// touch screen enabled.
		m_normal.OnCallBack += 
			() => 
			{
				if (m_isTotal == true)
				{
					System.Action call = () =>
					{
						enableTouchScreen(true);
						m_normal.Refresh();
					};
					startTotal(call);
				}
				else
				{
					enableTouchScreen(true);
				}
			};
		
		m_normal.Init();
	}

	/// <summary>
	/// ノーマル用の開始命令
	/// </summary>
	private void startNormal()
	{
		m_bg02.SetActive(true);
		m_normal.gameObject.SetActive(true);
		
		m_currentState = State.Normal;
		m_normal.In();
	}
	
	/// <summary>
	/// ノーマルボーナス終了後
	/// </summary>
	private void afterNormal()
	{
        enableTouchScreen( false );
		m_bg02.SetActive(false);
		m_normal.gameObject.SetActive(false);

		if ( m_isSpecial == true )
		{
			startSpecial();
		}
		else
		{
	        next();
		}
	}
	#endregion

	#region Total
	/// <summary>
	/// 累計用のロード命令
	/// </summary>
	private void loadInitTotal()
	{
		GameObject go = AppUIManager.CreateInstance(PathTotal, App.UI.Main, AppSceneLoginBonus.TagName);
		m_total = go.GetComponent<LoginBonusTotal>();
		go.SetActive(false);
		
		m_total.Init();
	}

	/// <summary>
	/// 累計用の開始命令
	/// </summary>
	/// <param name="finishDel">自分のオーダー</param>
	private void startTotal(System.Action finishDel)
	{
		m_total.In(finishDel);
	}
	#endregion

	#region Special
	/// <summary>
	/// スペシャル用のロード命令
	/// </summary>
	private void loadInitSpecial()
	{
		// Reuses the rookie background when it exists; otherwise creates it hidden, since
		// startSpecial is what shows it.
		if (m_bg01 == null) 
		{
			m_bg01 = AppUIManager.CreateInstance(PathBg01, App.UI.D3D, AppSceneLoginBonus.TagName);
			m_bg01.SetActive(false);
		}

		GameObject go = AppUIManager.CreateInstance(PathSpecial, App.UI.Main, AppSceneLoginBonus.TagName);
		m_special = go.GetComponent<LoginBonusSpecial>();

		go.SetActive(false);
		m_special.NextSceneCallBack = afterSpecial;

		System.Action call = ()=>
		{
			enableTouchScreen(true);
		};
		m_special.Init(call);
	}
	
	/// <summary>
	/// 複数人タップ用再初期化
	/// </summary>
	private void reInitSpecial()
	{
		// Runs Init again for the next limited entry and turns the touch screen off until that
		// Init's callback enables it.
		System.Action call = ()=>
		{
			enableTouchScreen(true);
		};
		m_special.Init(call);
		enableTouchScreen(false);
	}
	
	/// <summary>
	/// スペシャル用の開始命令
	/// </summary>
	private void startSpecial()
	{
		m_bg01.SetActive(true);
		m_special.gameObject.SetActive(true);

		m_currentState = State.Special;
		m_special.In();
	}
	
	/// <summary>
	/// スペシャルボーナス終了後
	/// </summary>
	private void afterSpecial()
	{
		// 次がある
		AppSceneLoginBonus.CurrentSpecialArrayNum++;
		// With 3 limited entries, indices 0, 1 and 2 are shown in turn; reaching 3 leaves for
		// Mypage_Top.
		if ( AppSceneLoginBonus.CurrentSpecialArrayNum < AppSceneLoginBonus.Response.u_loginbonus_limited.Length )
		{
			reInitSpecial();
			startSpecial();
		}
		else 
		{
	        next();
		}
	}
	#endregion

    /// <summary>
    /// ログインボーナス終了後
    /// </summary>
    private void next()
	{
		MonoSingleton<StaticMenu>.Instance.BgOn();
        AppSceneManager.Next(AppScreen.ScreenType.Mypage_Top);
	}

	/// <summary>
	/// 初期化用タッチ受付無効イベント
	/// </summary>
	private void loadInitTouchScreen()
	{
		// Created on the Front layer, activated, then put in its Off state; panels call In on it
		// when their callbacks run.
		GameObject go = AppUIManager.CreateInstance(PathTouchScreen, App.UI.Front, AppSceneLoginBonus.TagName);
		m_touchScreen = go.GetComponent<TouchScreen>();
		m_touchScreen.SetActive(true);
		enableTouchScreen(false);
	}
	
	private void enableTouchScreen(bool enable)
	{
		if (enable)
		{
			m_touchScreen.In();
		}
		else
		{
			m_touchScreen.Off();
		}
	}
}
