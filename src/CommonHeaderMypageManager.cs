/*
 * Drives the my-page header. Init caches the animator helper, hides the header and hooks tap
 * handlers onto four colliders; each handler opens a dialog that is created on the first tap and
 * reused afterwards. OnUpdate redraws the LP, SP and battery parts, and OnUpdateOthers redraws the
 * jewel, coin and rank parts. ChangeScene compares the header types of the current and next
 * screens to decide whether to play In or Out, then calls OnUpdateOthers. The nested Rank class
 * draws nothing until In has set its m_started flag.
 */
using UnityEngine;

public class CommonHeaderMypageManager : MonoBehaviour
{
	[SerializeField]
	private Animator m_animeMain = null;		// ヘッダのアニメの親

	[SerializeField]
	private LpController m_lpCont = null;		// LPの制御オブジェクト
	[SerializeField]
	private SpController m_spCont = null;		// SPの制御オブジェクト
	[SerializeField]
	private OthersController m_jewelCont = null;	// 所持ジュエルの制御オブジェクト
	[SerializeField]
	private OthersController m_coinCont = null;	// 所持コインの制御オブジェクト
	[SerializeField]
	private BatteryController m_batteryCont = null;	// バッテリーの制御オブジェクト
	[SerializeField]
	private Rank m_rankCont = null;			// ランクの制御オブジェクト

	[SerializeField]
	private BoxCollider m_colExp = null;	// Expのタップするコライダー(当たり判定)
	[SerializeField]
	private BoxCollider m_colLp = null;		// LPのタップするコライダー(当たり判定)
	[SerializeField]
	private BoxCollider m_colSp = null;		// SPのタップするコライダー(当たり判定)
	[SerializeField]
	private BoxCollider m_colJewel = null;	// ジュエルのタップするコライダー(当たり判定)

	/// <summary>
	/// Assigned in Init. In, Out, On and Off all go through playAnime, which uses it, so Init must
	/// run before any of them.
	/// </summary>
	private AnimatorHelper m_anime = null;
	/// <summary>
	/// The four dialog fields stay null until their collider is first tapped; later taps call In on
	/// the same instance.
	/// </summary>
	private UIDialogGetEXP m_uiDialogExp = null;
	private UIDialogRecoverLP m_uiDialogLp = null;
	private UIDialogRecoverSP m_uiDialogSp = null;
	private UIDialogBuy m_uiDialogBuyJewel = null;

	/// <summary>
	/// パラメータの情報を更新
	/// </summary>
	public void OnUpdate()
	{
		// Only the timed gauges are refreshed here; jewel, coin and rank are refreshed through
		// OnUpdateOthers.
		m_lpCont.OnUpdate();
		m_spCont.OnUpdate();
		m_batteryCont.OnUpdate();
	}

	/// <summary>
	/// パラメータの情報を更新
	/// </summary>
	public void OnUpdateOthers()
	{
		m_jewelCont.OnUpdate();
		m_coinCont.OnUpdate();
		m_rankCont.Refresh();
	}

	/// <summary>
	/// 初期化
	/// </summary>
	public void Init()
	{
		m_anime = AnimatorHelper.Get(m_animeMain);
		// Off deactivates the header, so it starts hidden. It needs m_anime, which is why
		// AnimatorHelper.Get comes first.
		Off();
		// Handlers are added with +=, so each call to Init adds another subscription to every
		// collider.
		AppClickSoundEventClick.Get(m_colExp.gameObject).onClick += inExp;
		AppClickSoundEventClick.Get(m_colLp.gameObject).onClick += inRecoverLp;
		AppClickSoundEventClick.Get(m_colSp.gameObject).onClick += inRecoverSp;
		AppClickSoundEventClick.Get(m_colJewel.gameObject).onClick += inBuyJewel;
	}

	#region UI

	/// <summary>
	/// Dialogを表示する(経験値)
	/// </summary>
	private void inExp(GameObject go)
	{
		if (m_uiDialogExp == null)
		{
			// The callback passed here refreshes the rank display.
			m_uiDialogExp = UIDialogManager.CreateGetEXP(delegate()
			{
				m_rankCont.Refresh();
			}, App.UI.Front, "TagDynamic");
		}

		m_uiDialogExp.In();
	}

	/// <summary>
	/// Dialogを表示する(LP)
	/// </summary>
	private void inRecoverLp(GameObject go)
	{
		if (m_uiDialogLp == null)
		{
			// The LP and SP dialogs get no callback, so the header's LP and SP values change only
			// on the next OnUpdate.
			m_uiDialogLp = UIDialogManager.CreateRecoverLP(null, App.UI.Front, "TagDynamic");
		}

		m_uiDialogLp.In();
	}

	/// <summary>
	/// Dialogを表示する(SP)
	/// </summary>
	private void inRecoverSp(GameObject go)
	{
		if (m_uiDialogSp == null)
		{
			m_uiDialogSp = UIDialogManager.CreateRecoverSP(null, App.UI.Front, "TagDynamic");
		}

		m_uiDialogSp.In();
	}

	/// <summary>
	/// Dialogを表示する(ジュエル購入)
	/// </summary>
	private void inBuyJewel(GameObject go)
	{
		if (m_uiDialogBuyJewel == null)
		{
			// The callback refreshes the StaticMenu singleton rather than m_jewelCont.
			m_uiDialogBuyJewel = UIDialogManager.CreateBuy(delegate()
			{
				// ジュエルの情報を更新する
				MonoSingleton<StaticMenu>.Instance.Refresh();
			}, App.UI.Front, "TagDynamic");
		}

		m_uiDialogBuyJewel.In();
	}

	#endregion

	#region インアウトのアニメ

	/// <summary>
	/// インアニメ -> 表示
	/// </summary>
	public void In(GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null)
	{
		gameObject.SetActive(true);
		// The flag must be set before Refresh, or Refresh returns without drawing. Nothing in this
		// class sets it back to false.
		m_rankCont.m_started = true;
		m_rankCont.Refresh();
		playAnime("In", finishDel, updateDel);
	}

	/// <summary>
	/// アウトアニメ -> 非表示
	/// </summary>
	public void Out(GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null)
	{	
		playAnime("Out", finishDel, updateDel);
	}

	/// <summary>
	/// 表示
	/// </summary>
	public void On(GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null)
	{
		gameObject.SetActive(true);
		playAnime("On", finishDel, updateDel);
	}

	/// <summary>
	/// 非表示
	/// </summary>
	public void Off(GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null)
	{
		// The object is deactivated right after the state starts, whereas In and On activate it
		// before playing.
		playAnime("Off", finishDel, updateDel);
		gameObject.SetActive(false);
	}
	
	/// <summary>
	/// アニメの再生
	/// </summary>
	private void playAnime(string animeState, GameObjectDelegate finish = null, GameObjectDelegate update = null)
	{	
		// Stopping first lets a new state, for example Out during In, replace the running one at
		// once.
		m_anime.Stop();
		m_anime.Play(animeState, finish, update);
	}

	#endregion

	/// <summary>
	/// 画面切り替え処理
	/// </summary>
	public void ChangeScene()
	{
		changeHeader();
		OnUpdateOthers();
	}

	/// <summary>
	/// ヘッダーの切り替え
	/// </summary>
	private void changeHeader()
	{
		var nowScreen = AppSceneManager.CurrentScreen;
		var nextScreen = AppSceneManager.NextScreen;
		
		var nowHeader = AppScreen.GetHeader(nowScreen);
		var nextHeader = AppScreen.GetHeader(nextScreen);
		
		// Going from a Mypage header to a non-Mypage header plays Out, and the reverse plays In.
		// When both screens have the same kind of header, nothing plays and visibility is
		// unchanged.
		if (nextHeader == AppScreen.HeaderType.Mypage 
			&& nowHeader != AppScreen.HeaderType.Mypage)
		{
			In();
		}
		else if (nextHeader != AppScreen.HeaderType.Mypage
				 && nowHeader == AppScreen.HeaderType.Mypage)
		{
			Out();
		}
	}

	/// <summary>
	/// ランクの情報を制御する
	/// </summary>
	[System.Serializable]
	public class Rank
	{
		[SerializeField]
		private GameObject m_pop = null;			// ランクポップアップの親
		[SerializeField]
		private UISprite m_gauge = null;			// ゲージ
		[SerializeField]
		private OthersController m_rankNumCont = null;	// 現在のランク制御スクリプト
		[SerializeField]
		private OthersController m_percentNumCont = null;	// 経験値制御スクリプト

		/// <summary>
		/// Gates Refresh. It is set by the outer class's In, so refreshes made before the first In
		/// are skipped.
		/// </summary>
		public bool m_started;

		/// <summary>
		/// 表示の更新
		/// </summary>
		public void Refresh()
		{
			if (!m_started)
			{
				return;
			}
			setPop();
			setRank();
			setGaugeExp();
		}

		/// <summary>
		/// ランクバナーか否か
		/// </summary>
		private void setPop()
		{
			// Because isChangeable is fixed at true, the banner ends up active exactly when flag
			// is true.
			var isChangeable = true;

			// Without user data, the banner keeps whatever state it had.
			if (SysUser.Instance == null || SysUser.Instance.u_item == null)
			{
				return;
			}

			// Set when the user owns at least one item whose master record has effect_type 3. The
			// loop stops at the first such item.
			bool flag = false ;

			for ( int i = 0, max_i = SysUser.Instance.u_item.Length; i < max_i; i++ )
			{
				var itemObject = SysUser.Instance.u_item[i];
				var mItemObject = SysMaster.GetItemObject( itemObject.item_id );

				if ( mItemObject.effect_type != 3 )
				{
					continue;
				}

				flag = true;
				break;
			}
			m_pop.SetActive(flag == isChangeable);
		}

		/// <summary>
		/// 現在のランクを記述
		/// </summary>
		private void setRank()
		{
			m_rankNumCont.SetNumber(AppUser.Rank);
		}

		/// <summary>
		/// 経験値の表示を記述
		/// </summary>
		private void setGaugeExp()
		{
			var fillAmount = SysUser.ExpFillAmount;
			m_gauge.fillAmount = fillAmount;
			// The percent value is truncated, not rounded. For example, a fill of 0.456 shows the
			// gauge at 0.456 and the number 45.
			m_percentNumCont.SetNumber((int)(fillAmount * 100.0f));
		}
	}
}
