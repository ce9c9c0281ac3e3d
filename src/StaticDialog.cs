/*
 * Keeps one card detail dialog alive for the whole app and lets any screen open it through static
 * calls. On awake the singleton builds a close wrapper, then creates the dialog once on the Fore
 * layer under the StaticDialog tag and hides it. Every CardDetail_In overload stores the caller's
 * OnIn and OnOut on the instance and forwards the card data to the matching method of that dialog.
 * When the dialog closes it calls the wrapper, which runs whichever OnOut was stored last.
 * UnloadDelegate clears the stored callbacks, and UnloadResource also releases the tag and
 * destroys the singleton's object.
 */
using UnityEngine;

//==========================================================
/// <summary>
/// スタティックなダイアログ管理
/// </summary>
public class StaticDialog
	: MonoSingleton<StaticDialog>
{
	//==========================================================
	// CONST

	/// <summary>
	/// このスタティックなタグ名
	/// </summary>
	public const string TagName = "StaticDialog";
	/// <summary>
	/// カード詳細のレイヤー番号
	/// </summary>
	public const App.UI CardDetailLayer = App.UI.Fore;

	//==========================================================
	// VAL

	/// <summary>
	/// カード詳細を呼び出す
	/// </summary>
	UIDialogCardDetail m_cardDetail = null;
	/// <summary>
	/// カード詳細解除時に呼ぶの
	/// </summary>
	System.Action CardDetail_OnOut = null;
	/// <summary>
	/// カード詳細がダイアログを自然解除した時に呼ばれる関数
	/// </summary>
	System.Action CardDetail_OnOut_Temp = null;
	/// <summary>
	/// カード詳細のダイアログを出す時
	/// </summary>
	GameObjectDelegate CardDetail_OnIn = null;

	//==========================================================
	// INIT

	/// <summary>
	/// 生成時に呼ばれる
	/// </summary>
	protected override void onAwake()
	{
		// Runs during awake so the dialog exists before any static CardDetail_In call reaches
		// m_cardDetail.
		create();
	}
	void create()
	{
		// The wrapper looks up CardDetail_OnOut at the moment it runs instead of capturing it now,
		// so the dialog built once can end with a different callback for each opening; when OnOut
		// is null, closing runs nothing extra.
		StaticDialog.Instance.CardDetail_OnOut_Temp = delegate()
		{
			// 終了関数呼び出し
			if( StaticDialog.Instance.CardDetail_OnOut != null )
				StaticDialog.Instance.CardDetail_OnOut();
		};
		// カード詳細
		cardDetail_create();
	}

	//==========================================================
	// FUNC

	/// <summary>
	/// 全てのタグをDownloadに登録する
	/// </summary>
	public static void Download()
	{
	}
	/// <summary>
	/// 全てのDelegateを解除する
	/// </summary>
	public static void UnloadDelegate()
	{
		// Returns without effect when no singleton exists.
		if( StaticDialog.Instance == null )
			return;
		// Only OnOut and OnIn are cleared; CardDetail_OnOut_Temp stays because the dialog still
		// holds it, and with OnOut null the wrapper simply does nothing.
		StaticDialog.Instance.CardDetail_OnOut = null;
		StaticDialog.Instance.CardDetail_OnIn = null;
	}
	/// <summary>
	/// 全てのリソースを破棄する
	/// </summary>
	public static void UnloadResource()
	{
		UnloadDelegate();
		// Releases what was registered under TagName, the same tag the card detail dialog was
		// created with in cardDetail_create.
		AppTagManager.ReleaseTags( TagName );
		GameObject.Destroy( StaticDialog.Instance.gameObject );
	}
	/// <summary>
	/// カード詳細
	/// </summary>
	static void cardDetail_create()
	{
		// Returns when there is no singleton, so nothing is created or hidden.
		if( StaticDialog.Instance == null )
			return;
		// The dialog is built only when none is held, so calling this again reuses the existing
		// one.
		if( StaticDialog.Instance.m_cardDetail == null )
		{
			// The dialog receives the wrapper rather than CardDetail_OnOut itself, so later OnOut
			// assignments still reach it; App.UI.Fore matches CardDetailLayer, and TagName links
			// the dialog to the tag released in UnloadResource.
			StaticDialog.Instance.m_cardDetail
				= UIDialogManager.CreateCardDetail(
						StaticDialog.Instance.CardDetail_OnOut_Temp,
						App.UI.Fore,
						StaticDialog.TagName	);
		}
		// Runs right after creation and on every later call, so the dialog stays hidden until one
		// of the CardDetail_In methods hands it a card.
		StaticDialog.Instance.m_cardDetail.gameObject.SetActive( false );
	}
	/// <summary>
	/// ユーザーカード情報からカード詳細を表示する
	/// </summary>
	/// <param name="cardNum">ユーザーのカードキー</param>
	/// <param name="OnIn">ダイアログが完全に表示された時に呼ばれる関数を指定</param>
	/// <param name="OnOut">ダイアログ解除＋強制スキャン中の場合のアニメーション終了後に依ばれる関数を指定</param>
	/// <param name="parameter_coefficient">パラメーター表示に使用する係数(nullの場合、1.0として扱われる)</param>
	/// <param name="seasonBadge">シーズンバッジ表示設定</param>
	public static void CardDetail_InUserCard
		( long             cardNum,
		  GameObjectDelegate  OnIn                  = null,
		  System.Action    OnOut                 = null,
		  double?          parameter_coefficient = null,
		  UICardIcon.SeasonBadge seasonBadge       = UICardIcon.SeasonBadge.None	)
	{
		// Without the singleton the call is ignored and neither callback is stored or invoked.
		if( StaticDialog.Instance == null )
			return;
		// OnIn is stored and then passed from the field, while OnOut only reaches the dialog
		// through the close wrapper; a later call to any CardDetail_In method replaces both
		// values.
		StaticDialog.Instance.CardDetail_OnIn = OnIn;
		StaticDialog.Instance.CardDetail_OnOut = OnOut;
		// parameter_coefficient and seasonBadge pass through unchanged, and the fourth argument is
		// given as null.
		StaticDialog.Instance.m_cardDetail.InUserCard( cardNum, StaticDialog.Instance.CardDetail_OnIn, null, parameter_coefficient, seasonBadge );
	}
	/// <summary>
	/// UCardObjectからカード詳細を表示する
	/// </summary>
	/// <param name="u_card">ユーザーのカード情報</param>
	/// <param name="OnIn">ダイアログが完全に表示された時に呼ばれる関数を指定</param>
	/// <param name="OnOut">ダイアログ解除＋強制スキャン中の場合のアニメーション終了後に依ばれる関数を指定</param>
	/// <param name="parameter_coefficient">パラメーター表示に使用する係数(nullの場合、1.0として扱われる)</param>
	/// <param name="seasonBadge">シーズンバッジ表示設定</param>
	public static void CardDetail_InUserCard
		( Comm.Core.Api.GenericObjects.User.UCard.UCardObject u_card,
		  GameObjectDelegate                               OnIn                  = null,
		  System.Action                                 OnOut                 = null,
		  double?                                       parameter_coefficient = null,
		  UICardIcon.SeasonBadge                              seasonBadge           = UICardIcon.SeasonBadge.None	)
	{
		if( StaticDialog.Instance == null )
			return;
		StaticDialog.Instance.CardDetail_OnIn = OnIn;
		StaticDialog.Instance.CardDetail_OnOut = OnOut;
		// Same flow as the card number overload, but forwards the card object itself.
		StaticDialog.Instance.m_cardDetail.InUserCard( u_card, StaticDialog.Instance.CardDetail_OnIn, null, parameter_coefficient, seasonBadge );
	}
	/// <summary>
	/// ストレージ画面用UCardObjectからカード詳細を表示する
	/// ユーザーのカード情報からカード詳細を表示する　ストレージ画面用
	/// </summary>
	/// <param name="u_card">ユーザーのカード情報</param>
	/// <param name="OnIn">ダイアログが完全に表示された時に呼ばれる関数を指定</param>
	/// <param name="OnOut">ダイアログ解除＋強制スキャン中の場合のアニメーション終了後に依ばれる関数を指定</param>
	/// <param name="parameter_coefficient">パラメーター表示に使用する係数(nullの場合、1.0として扱われる)</param>
	/// <param name="seasonBadge">シーズンバッジ表示設定</param>
	public static void CardDetail_InUserStorageCard
		( Comm.Core.Api.GenericObjects.User.UCard.UCardObject u_card,
		  GameObjectDelegate                               OnIn                  = null,
		  System.Action                                 OnOut                 = null,
		  double?                                       parameter_coefficient = null,
		  UICardIcon.SeasonBadge                              seasonBadge           = UICardIcon.SeasonBadge.None)
	{
		if(StaticDialog.Instance == null)
			return;
		StaticDialog.Instance.CardDetail_OnIn  = OnIn;
		StaticDialog.Instance.CardDetail_OnOut = OnOut;
		// Storage variant of the same flow; it calls InUserStorageCard instead of InUserCard, with
		// the other arguments unchanged.
		StaticDialog.Instance.m_cardDetail.InUserStorageCard( u_card, StaticDialog.Instance.CardDetail_OnIn, null, parameter_coefficient, seasonBadge );
	}

	/// <summary>
	/// UCardObjectからカード詳細を表示する
	/// </summary>
	/// <param name="u_card">ユーザーのカード情報</param>
	/// <param name="onSuccessLock">ロックボタンが押された時の動作</param>
	/// <param name="OnIn">ダイアログが完全に表示された時に呼ばれる関数を指定</param>
	/// <param name="OnOut">ダイアログ解除＋強制スキャン中の場合のアニメーション終了後に依ばれる関数を指定</param>
	/// <param name="parameter_coefficient">パラメーター表示に使用する係数(nullの場合、1.0として扱われる)</param>
	/// <param name="seasonBadge">シーズンバッジ表示設定</param>
	public static void CardDetail_InUserStorageCard
		( Comm.Core.Api.GenericObjects.User.UCard.UCardObject u_card,
		  System.Action<string>                         onSuccessLock,
		  GameObjectDelegate                               OnIn                  = null,
		  System.Action                                 OnOut                 = null,
		  double?                                       parameter_coefficient = null,
		  UICardIcon.SeasonBadge                              seasonBadge           = UICardIcon.SeasonBadge.None )
	{
		if( StaticDialog.Instance == null )
			return;
		StaticDialog.Instance.CardDetail_OnIn = OnIn;
		StaticDialog.Instance.CardDetail_OnOut = OnOut;
		// onSuccessLock is passed straight to the dialog and is not stored on the singleton, so
		// UnloadDelegate does not clear it.
		StaticDialog.Instance.m_cardDetail.InUserStorageCard( u_card,onSuccessLock, StaticDialog.Instance.CardDetail_OnIn, null, parameter_coefficient, seasonBadge );
	}
	/// <summary>
	/// アルバムカード情報からカード詳細を表示する
	/// </summary>
	/// <param name="cardID">カードあるばむID</param>
	/// <param name="OnIn">ダイアログが完全に表示された時に呼ばれる関数を指定</param>
	/// <param name="OnOut">ダイアログ解除＋強制スキャン中の場合のアニメーション終了後に依ばれる関数を指定</param>
	/// <param name="seasonBadge">シーズンバッジ表示設定</param>
	public static void CardDetail_InAlbumCard
		( int       cardID,
		  GameObjectDelegate OnIn  = null,
		  System.Action   OnOut = null,
		  UICardIcon.SeasonBadge seasonBadge = UICardIcon.SeasonBadge.None	)
	{
		if(StaticDialog.Instance == null )
			return;
		StaticDialog.Instance.CardDetail_OnIn  = OnIn;
		StaticDialog.Instance.CardDetail_OnOut = OnOut;
		// Album cards take no parameter_coefficient, so only the id, the stored OnIn, a null and
		// the badge setting are forwarded.
		StaticDialog.Instance.m_cardDetail.InAlbumCard( cardID, StaticDialog.Instance.CardDetail_OnIn, null, seasonBadge );

	}
	/// <summary>
	/// スカウトのカード情報からカード詳細を表示する
	/// </summary>
	/// <param name="cardID">カードあるばむID</param>
	/// <param name="OnIn">ダイアログが完全に表示された時に呼ばれる関数を指定</param>
	/// <param name="OnOut">ダイアログ解除＋強制スキャン中の場合のアニメーション終了後に依ばれる関数を指定</param>
	/// <param name="seasonBadge">シーズンバッジ表示設定</param>
	public static void CardDetail_InScoutCard
		( int       cardID,
		  GameObjectDelegate OnIn  = null,
		  System.Action   OnOut = null,
		  UICardIcon.SeasonBadge seasonBadge = UICardIcon.SeasonBadge.None )
	{
		if(StaticDialog.Instance == null )
			return;
		StaticDialog.Instance.CardDetail_OnIn  = OnIn;
		StaticDialog.Instance.CardDetail_OnOut = OnOut;
		// Same shape as the album call but routed to InScoutCard, with cardID forwarded unchanged.
		StaticDialog.Instance.m_cardDetail.InScoutCard( cardID, StaticDialog.Instance.CardDetail_OnIn, null, seasonBadge );

	}
	/// <summary>
	/// その他のカード情報からカード詳細を表示する
	/// </summary>
	/// <param name="cardID">カードのID</param>
	/// <param name="cardLevel">カードのレベル</param>
	/// <param name="numIntimacy">カードの信頼度</param>
	/// <param name="numSpecialTraining">カードの特別特訓回数</param>
	/// <param name="numStarSkillLevel">カードの開花札スキルレベル</param>
	/// <param name="numAdlibSkillLevel">カードの持ち芸スキルレベル</param>
	/// <param name="OnIn">ダイアログが完全に表示された時に呼ばれる関数を指定</param>
	/// <param name="OnOut">ダイアログ解除＋強制スキャン中の場合のアニメーション終了後に依ばれる関数を指定</param>
	/// <param name="parameter_coefficient">パラメーター表示に使用する係数(nullの場合、1.0として扱われる)</param>
	/// <param name="seasonBadge">シーズンバッジ表示設定</param>
	public static void CardDetail_InOtherCard
		( int      cardID,
		  int      cardLevel,
		  int      numIntimacy,
		  int      numSpecialTraining,
		  int      numStarSkillLevel,
		  int      numAdlibSkillLevel,
		  GameObjectDelegate  OnIn                  = null,
		  System.Action    OnOut                 = null,
		  double?          parameter_coefficient = null,
		  UICardIcon.SeasonBadge seasonBadge           = UICardIcon.SeasonBadge.None	)
	{
		if(StaticDialog.Instance == null )
			return;
		StaticDialog.Instance.CardDetail_OnIn  = OnIn;
		StaticDialog.Instance.CardDetail_OnOut = OnOut;
		// The six card values are forwarded in the order received, followed by the stored OnIn, a
		// null, the coefficient and the badge setting.
		StaticDialog.Instance.m_cardDetail.InOtherCard( cardID, cardLevel, numIntimacy, numSpecialTraining, numStarSkillLevel, numAdlibSkillLevel, StaticDialog.Instance.CardDetail_OnIn, null, parameter_coefficient, seasonBadge );
	}
}

//EOF
