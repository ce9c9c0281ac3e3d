/*
 * Jewel shop dialog. Additional must run first: it registers a UIDialogBuyManager if none exists,
 * wires the two buttons to web-view dialogs, builds the product id list and starts the scroll
 * camera with one item per id, then hides the object. In checks the user's birthday. With none on
 * record, it chains an entry dialog, a confirmation, a server update and a completion notice, and
 * only then reaches inBuyJewel. inBuyJewel refreshes the camera filter and calls the base In with
 * the delegate saved by In. Each sub-dialog is created on first use and reused after that.
 */
using UnityEngine;
using Comm.Api;

/// <summary>
/// ショップ.
/// </summary>
public class UIDialogBuy : UIDialog
{
	/// <summary>
	/// ジュエルアイテムのプレファブのパス
	/// </summary>
	const string PathJewelItem = "Prefab/UI/Dialog/DialogContL_BuyJewel_Item";

	/// <summary>
	/// webviewダイアログ
	/// </summary>
	UIDialogWebView 				m_dialogSettlement;
	UIDialogWebView 				m_dialogTransaction;

  /// <summary>
  /// カメラ
  /// </summary>
  UIScrollViewCamera      m_camera;
	/// <summary>
	/// UIDialogBuyMain
	/// </summary>
	UIDialogBuyMain m_buyMain;

	/// <summary>
	/// 誕生日ダイアログ
	/// </summary>
	UIDialogSimple m_dialogSimpleMi;
	UIDialogSimple m_dialogSimpleNePo;
	/// <summary>
	/// Completion notice shown after the birthday update succeeds; closing it opens the shop.
	/// </summary>
	UIDialogSimple m_dialogProgress;

	/// <summary>
	/// Birthday from the entry dialog, used for the confirmation text, the update request and the
	/// completion notice.
	/// </summary>
	TutorialBirthdayMain.Birthday m_birthDay;
	UIDialog m_dialogBirthDay;

	/// <summary>
	/// Finish delegate given to In, kept so inBuyJewel can pass it to base.In after the birthday
	/// flow.
	/// </summary>
	GameObjectDelegate onFinish;

	/// <summary>
	/// Product ids in display order; setupItem maps item index i to entry i.
	/// </summary>
	uint[] m_viewProductIdArray;


	/// <summary>
	/// UIなどを追加する
	/// </summary>
	public void Additional()
	{
		// Only when no manager exists is it added to the current scene object and given this
		// dialog and its tag through its static properties.
		if( MonoSingleton<UIDialogBuyManager>.Instance == null )
		{
			AppSceneManager.CurrentGameObject.AddComponent<UIDialogBuyManager>();
      UIDialogBuyManager.TagName    = TagName;
			UIDialogBuyManager.UIDialogBuy = this;
		}

		m_buyMain = ui.GetComponent<UIDialogBuyMain>();

    m_camera = m_buyMain.uiScrollViewCamera;

		AppClickSoundEventClick.Get(m_buyMain.btn01Col.gameObject).onClick +=  ( GameObject go ) =>
		{
			onSettlement();
		};

		AppClickSoundEventClick.Get(m_buyMain.btn02Col.gameObject).onClick +=  ( GameObject go ) =>
		{
			onTransaction();
		};


		// Must precede OnStart, which takes its item count from the array built here.
		setupProductArray();

		//カメラ初期化
    m_camera.OnStart( PathJewelItem, m_viewProductIdArray.Length, TagName, setupItem, null );

		//とりあえずコリジョンをオフる
    base.gameObject.SetActive( false );
	}

	/// <summary>
	/// 購入product_idリストの作成
	/// </summary>
	void setupProductArray()
	{
		// Two passes over the master products. The first counts products without target_product_id
		// to size the array. The second stores those ids in master order. A product that has a
		// target overwrites the stored entry equal to that target. Example: A, B, then C targeting
		// A gives a size of 2, then [A, B], then [C, B]. A product whose target comes later in the
		// list, or is absent, matches nothing already stored and is left out.
		int addNum = 0;
		int numAll = 0;
		//全アイテム数取得
		Comm.Core.Api.GenericObjects.Master.MProduct.MProductObject[] objectArray = SysMaster.Instance.m_product;
		// A null or empty master table leaves numAll at 0 and yields an empty id array.
		if( objectArray != null )
		{
			if( 0 < objectArray.Length )
			{
				numAll = objectArray.Length;
			}
		}

		//追加数計算
		for( int i = 0; i < numAll; i++ )
		{
			Comm.Core.Api.GenericObjects.Master.MProduct.MProductObject product = SysMaster.Instance.m_product[i];
			if( product.target_product_id == null )
			{
				addNum++;
			}
		}

		//アイテム数設定
		m_viewProductIdArray = new uint[addNum];

		//実際に付け加えていく
		int setIndex = 0;
		for( int i = 0; i < numAll; i++ )
		{
			Comm.Core.Api.GenericObjects.Master.MProduct.MProductObject product = SysMaster.Instance.m_product[i];
			if( product.target_product_id == null )
			{
				m_viewProductIdArray[setIndex] = product.product_id;
				setIndex++;
			}
			else
			{
				//交換する
				for( int j = 0; j < setIndex; j++ )
				{
					if( m_viewProductIdArray[j] == product.target_product_id.Value )
					{
						m_viewProductIdArray[j] = product.product_id;
						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// 設定
	/// </summary>
	/// <param name="index">インデックス</param>
	/// <param name="prefab">プレハブ</param>
	void setupItem( int index, GameObject prefab )
	{
    // Passed to the camera's OnStart as the item callback; index selects the product id for that
    // prefab.
    uint productId       = m_viewProductIdArray[index];
    UIDialogBuyItemMain buyMain = prefab.GetComponent<UIDialogBuyItemMain>();
    buyMain.Init( ( int )productId );
	}

	/// <summary>
	/// フィルター有効
	/// </summary>
  public void OnFilter()
	{
		// Refreshes the list only while the dialog is shown; the manager's RefreshBuyDialog calls
		// this after a purchase result closes.
		if( IsActive == true )
		{
      m_camera.OnFilter( m_viewProductIdArray.Length, true );
		}
	}

	/// <summary>
	/// 誕生日を尋ねるダイアログ表示
	/// </summary>
	void inBirthDay()
	{
		if( m_dialogBirthDay == null )
		{
			m_dialogBirthDay = UIDialogManager.CreateBirthDay( onOKBirthday, App.UI.Fore, TagName, onCancelBirthday );
		}
		m_dialogBirthDay.In();
	}

	// キャンセルはまずない
	void onCancelBirthday()
	{
		// Shows a close-only notice; closing it just hides the notice, so the shop is not opened
		// on this path.
		if( m_dialogSimpleMi == null )
		{
			m_dialogSimpleMi = UIDialogManager.CreateSimple_Mi(
				UIDialog.Icon.None,
				SysString.GetDialog( FixedStringAppStringDialog.ID.Di_Dialog_BirthTitle01 ),
				SysString.GetDialog( FixedStringAppStringDialog.ID.Di_Dialog_BirthText01 ),
				SysString.GetCommon( FixedStringAppStringCmn.ID.Btn_Close ),
				( GameObject obj ) =>
				{
					m_dialogSimpleMi.Out();
				},
				App.UI.Fore,
				TagName
			);
		}
		m_dialogSimpleMi.In();
	}

	/// <summary>
	/// 生年月日入力後
	/// </summary>
	/// <param name="birthday"></param>
	void onOKBirthday( TutorialBirthdayMain.Birthday birthday )
	{
		m_birthDay	= birthday;

		// 確認の表示
		if( m_dialogSimpleNePo == null )
		{
			m_dialogSimpleNePo = UIDialogManager.CreateSimple_Ne_Po(
				UIDialog.Icon.None,
				SysString.GetDialog( FixedStringAppStringDialog.ID.Tu_Dialog_Title04 ),
				"",
				SysString.GetCommon( FixedStringAppStringCmn.ID.Btn_Cancel ),
				( GameObject obj ) =>
				{
					// Cancel closes the confirmation and then reopens the birthday entry dialog.
					m_dialogSimpleNePo.Out( ( GameObject obj_2 ) =>
					{
						m_dialogBirthDay.In();
					});
				},
				SysString.GetCommon( FixedStringAppStringCmn.ID.Btn_Ok ),
				( GameObject obj ) =>
				{
					requestUpdate();
				},
				App.UI.Fore,
				TagName
			);
		}
		// Reformatted on each call, since the reused dialog may be confirming a different
		// birthday.
		m_dialogSimpleNePo.Text = string.Format( SysString.GetDialog( FixedStringAppStringDialog.ID.Tu_Dialog_Text04 ), m_birthDay.year, m_birthDay.month, m_birthDay.day );
		m_dialogSimpleNePo.In();
	}

	/// <summary>
	/// (ここから下メニュープロフィールの縮小)
	/// 手抜き. メニュープロフィールからパクってきた.
	/// </summary>
	void requestUpdate()
	{
		// Parts are joined with hyphens and no zero padding, so one-digit months and days stay one
		// digit.
		string date = m_birthDay.year.ToString() + "-" + m_birthDay.month.ToString() + "-" + m_birthDay.day.ToString();
		SysRequestMenuProfile.UpdateBirthday( date, ( statusCode ) =>
			{
				// On failure the network error dialog opens and the confirmation is left open.
				if( statusCode != Comm.Api.enStatusCode.OK )
				{
					DialogNetworkError.OpenTop( statusCode );
					return;
				}
				requestOk();
			});
	}
	void requestOk()
	{
		m_dialogSimpleNePo.Out( inFinishDialog );
	}
	void inFinishDialog( GameObject go )
	{
		if( m_dialogProgress == null )
		{
			m_dialogProgress = UIDialogManager.CreateSimple_Mi(
				UIDialog.Icon.None,
				SysString.GetDialog( FixedStringAppStringDialog.ID.Di_Dialog_BirthTitle02 ),
				string.Format( SysString.GetDialog( FixedStringAppStringDialog.ID.Di_Dialog_BirthText02 ), m_birthDay.year, m_birthDay.month, m_birthDay.day ),
				SysString.Close,
				( GameObject obj ) =>
				{
					// Closing the notice finally opens the shop.
					m_dialogProgress.Out( ( GameObject obj_2 ) =>
					{
						this.inBuyJewel();
					});
				},
				App.UI.Fore,
				TagName
			);
		}
		m_dialogProgress.In();
	}


  /// <summary>
  /// インする前に
  /// ※MonoSingleton<InAppPurchaseManager>.Instance.IsIAPInitialized
  ///   でIAPが初期化されているか確認しましょう
  /// </summary>
	public override void In( GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null )
	{
		// Stored because the birthday flow may run before base.In is reached.
		onFinish	= finishDel;

		// 誕生日がまだ登録されていないなら、誕生日を入力させます
		if( SysUser.Instance.birthday == null )
		{
			inBirthDay();
			return;
		}
		inBuyJewel();
	}


	void inBuyJewel()
	{
		// With no manager instance, the static reference is still pointed at this dialog.
		if(  MonoSingleton<UIDialogBuyManager>.Instance == null )
		{
			UIDialogBuyManager.UIDialogBuy = this;
		}

    // Refreshes the visible items before the open animation begins.
    m_camera.OnFilter( m_viewProductIdArray.Length, true );
    base.In( onFinish );
	}

	/// <summary>
	/// 決算関係
	/// </summary>
	void onSettlement()
	{
		// Created and titled on the first click; later clicks reopen the same web view.
		if( m_dialogSettlement == null )
		{
			m_dialogSettlement = UIDialogManager.CreateWebView(
				null,
				AplWebViewObject.Request.Shopandsettlement,
				"Shop",
				""
			);
			m_dialogSettlement.title.label.text = SysString.GetDialog( FixedStringAppStringDialog.ID.Di_Low_01 );
		}
		m_dialogSettlement.In();
	}

	/// <summary>
	/// 特商法について
	/// </summary>
	void onTransaction()
	{
		if( m_dialogTransaction == null )
		{
			m_dialogTransaction = UIDialogManager.CreateWebView(
				null,
				AplWebViewObject.Request.Commercial,
				"Shop",
				""
			);
			m_dialogTransaction.title.label.text = SysString.GetDialog( FixedStringAppStringDialog.ID.Di_Low_02 );
		}
		m_dialogTransaction.In();
	}

}
