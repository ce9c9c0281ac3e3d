/*
 * Singleton that owns the jewel shop's follow-up dialogs: a close-only notice, a caution shown
 * before buying, and the purchase result. TagName and UIDialogBuy are static and set from
 * UIDialogBuy. They tag every dialog made here and serve the refresh after a result closes. The
 * dialogs it opens are created on first use and reused, so per-call content is assigned after
 * creation.
 */
using UnityEngine;
using System;

/// <summary>
/// ダイアログ: ショップマネージャー
/// </summary>
public class UIDialogBuyManager : MonoSingleton< UIDialogBuyManager >
{
	/// <summary>
	/// 購入結果のしたじき
	/// </summary>
	const string pathResultJewel  = "Prefab/UI/Dialog/DialogContS_JewelResult";

  public static string TagName { get; set; }
  public static UIDialogBuy UIDialogBuy { get; set; }

	/// <summary>
	/// 小ダイアログを表示
	/// </summary>
	/// <param name="titleText">小ダイアログのタイトル文字列</param>
	/// <param name="uiText">小ダイアログのUI文字列</param>
  /// <param name="finishDel">Null = 終了しても何もしない</param>
  public void InSimpleMi( string titleText, string uiText, Action finishDel )
	{
		// Title, text and FinishOut are reassigned on every call, so a null finishDel also clears
		// an action left by an earlier call.
		if( m_uiDialogSimple == null )
		{
			m_uiDialogSimple = UIDialogManager.CreateSimple_Mi(
				UIDialog.Icon.Caution,
				"",
				"",
				UIDialogManagerBase.GetButtonLabel( UIDialog.ButtonLabel.Close ),
				( GameObject ) =>
				{
					m_uiDialogSimple.Out();
				},
				App.UI.Fore,
				TagName
			);
		}

		m_uiDialogSimple.title.label.text = titleText;
		m_uiDialogSimple.Text = uiText;
		m_uiDialogSimple.FinishOut = finishDel;
		m_uiDialogSimple.In();
	}

	/// <summary>
	/// 未成年時に警告するダイアログ
	/// </summary>
	UIDialogSimple		m_uiDialogToMinor;
	UIDialogSimple		m_uiDialogSimple;
	UIDialogSimple		m_uiDialogLackJewel;
	UIDialog			    m_uiDialogBuyResult;
	int					      m_product_id;

	public void InConfirmMinor( int product_id )
	{
		// Kept in a field because the OK handler is built once and must buy the product from the
		// latest call.
		m_product_id	= product_id;

		if( m_uiDialogToMinor == null )
		{
			m_uiDialogToMinor = UIDialogManager.CreateSimple_Ne_Po(
				UIDialog.Icon.Caution,
				SysString.GetDialog( FixedStringAppStringDialog.ID.Di_BuyInfo_02 ),
				SysString.GetDialog( FixedStringAppStringDialog.ID.Di_Buy_Text_03 ),
				UIDialogManagerBase.GetButtonLabel( UIDialog.ButtonLabel.Cancel ),
				( GameObject obj ) =>
				{
					// Cancel closes the caution, then shows a notice through InSimpleMi.
					m_uiDialogToMinor.Out( ( GameObject go ) =>
						{
							MonoSingleton<UIDialogBuyManager>.Instance.InSimpleMi(
								SysString.GetDialog( FixedStringAppStringDialog.ID.Di_BuyInfo_03 ),
								SysString.GetDialog( FixedStringAppStringDialog.ID.Di_Buy_Text_04 ),
                null
							);
						}
					);
				},
				UIDialogManagerBase.GetButtonLabel( UIDialog.ButtonLabel.Ok ),
				( GameObject obj ) =>
				{
					// OK starts the purchase only after the caution has finished closing.
					m_uiDialogToMinor.Out( ( GameObject go ) =>
					{
						MonoSingleton<InAppPurchaseManager>.Instance.DiaPurchase( m_product_id, TagName );
					});
				},
				App.UI.Fore,
				TagName
			);
		}
		m_uiDialogToMinor.In();
	}

	public void InBuyResult( int product_id )
	{
		// ２課金のトラッキング制御
		if( MonoSingleton< GrowthPushManager >.Instance != null )
		{
			// Tracking runs before the zero check, so product id 0 is still reported but opens no
			// dialog.
			MonoSingleton< GrowthPushManager >.Instance.Purchase( product_id );
		}

		if( product_id == 0 )
		{
			return;
		}

		if( m_uiDialogBuyResult == null )
		{
			m_uiDialogBuyResult = UIDialogManager.Create(
				UIDialog.Window.Small,
				UIDialog.Icon.Info,
				SysString.GetDialog( FixedStringAppStringDialog.ID.Di_BuyInfo_01 ),
				pathResultJewel,
				UIDialog.Button.S_Mi,
				UIDialogManagerBase.GetButtonLabel( UIDialog.ButtonLabel.Close ),
				( GameObject obj ) =>
				{
					// Closing the result refreshes the shop through RefreshBuyDialog once the
					// close animation ends.
					m_uiDialogBuyResult.Out( ( GameObject go ) =>
						{
							this.RefreshBuyDialog();
						}
					);
				},
				App.UI.Fore,
				TagName
			);
		}

		// 結果の設定
	  m_uiDialogBuyResult.ui.GetComponent<UIDialogResultJewelMain>().SetResult( product_id );

    m_uiDialogBuyResult.In();
	}

	public void RefreshBuyDialog()
	{
    // Relies on UIDialogBuy having been set by UIDialogBuy.Additional or inBuyJewel.
    UIDialogBuy.OnFilter();
    MonoSingleton<StaticMenu>.Instance.FooterCampaignCheckMenu();
    AppSceneShop.ResetPop();
	}
}
