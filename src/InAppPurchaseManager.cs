/*
 * Runs consumable purchases through Unity IAP. It registers each SysMaster product for both stores
 * and starts the store, then DiaPurchase checks the offline state and any pending product and asks
 * the server for a token before InitiatePurchase. ProcessPurchase parses the store receipt into
 * its json and signature, keeps the transaction pending and sends both to the server. On OK,
 * finishPurchase confirms the purchase and resets the shared state: product, m_product_id,
 * firstArgument and secondArgument. AppUICollider blocks input while a flow runs; most outcomes
 * release it when the dialog they open has appeared.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using LitJson;
using PrideRia;

public class InAppPurchaseManager : MonoSingleton<InAppPurchaseManager>, IStoreListener
{
    /// <summary>
    /// Set only by OnInitialized; when both are non-null, IsInitialized returns true, and they are
    /// shared by every instance because they are static.
    /// </summary>
    private static IStoreController m_StoreController;
    private static IExtensionProvider m_StoreExtensionProvider;

    /// <summary>
    /// Non-null while a purchased transaction waits for server verification; DiaPurchase refuses
    /// new purchases while it is set, and finishPurchase clears it.
    /// </summary>
    public Product product;
    /// <summary>
    /// Tag passed to every dialog; a null value in OnPurchaseFailed means no purchase was started
    /// through DiaPurchase.
    /// </summary>
    private string _tagName;
    /// <summary>
    /// Master id of the product being bought, 0 meaning none; ProcessPurchase verifies
    /// automatically only when it is nonzero.
    /// </summary>
    private int m_product_id = 0;
    /// <summary>
    /// Receipt json and signature stored by ProcessPurchase; verification refuses to run when
    /// either is null or empty.
    /// </summary>
    public string firstArgument;
    public string secondArgument;
    /// <summary>
    /// Once set by OnPurchaseFailed, every later DiaPurchase shows only the exception dialog.
    /// </summary>
    public bool  exceptionFlag = false;

    /// <summary>
    /// Name of the last failure reason, appended to the fatal log when userErrorDialog has no tag.
    /// </summary>
    private string failurePattern;

    /// <summary>
    /// Dialogs are created lazily on first use and reused on later calls.
    /// </summary>
    private UIDialogSimple m_uiDialogSimple;
    private UIDialogSimple m_exceptionDialog;
    private UIDialogSimple m_receiptErrorDialog;
    private UIDialogSimple m_refreshReceiptDialog;

    private UIDialogSimple m_uiDialogVerifyCheck;
    /// <summary>
    /// Callback from VerifyCheckDialog; it runs at most once, after the finish or error dialog
    /// closes or a receipt refresh fails, and is then cleared.
    /// </summary>
    private System.Action _action;
    private UIDialogSimple m_uiDialogVerifyFinish;
    private UIDialogSimple m_uiDialogVError;

    // レシートチェック時のジュエルかレシート見直しか再起動かの区分
    public enum ReceiptCheckType
    {
        /// <summary>
        /// In iosVerify, None shows the finish dialog directly on OK, Refresh asks to re-fetch the
        /// receipt on an invalid receipt, and ReBoot shows the dialog that quits the app.
        /// </summary>
        None,
        Refresh,
        ReBoot,
    }
    /// <summary>
    /// 制御初期化.
    /// </summary>
    /// <returns></returns>
    public void InitializePurchasing()
    {
        // Returning early keeps a second call from building and initializing the store again.
        if (IsInitialized())
        {
            return;
        }

        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

        // With an empty master table no products are added, but initialization is still requested.
        if(SysMaster.Instance.m_product != null && SysMaster.Instance.m_product.Length > 0)
        {
            var len = SysMaster.Instance.m_product.Length;
            for (int i = 0; i < len; i++)
            {
                // The master entry is mapped to its platform id, and that same id is registered
                // for the Apple and Google stores.
                string product_id = SysMaster.GetProductObject((int)SysMaster.Instance.m_product[i].product_id).platform_product_id;
                builder.AddProduct(product_id, ProductType.Consumable,
                                new IDs { { product_id, AppleAppStore.Name },
                                          { product_id, GooglePlay.Name}});
            }
        }
        // Initialization is asynchronous; the result arrives at OnInitialized or
        // OnInitializeFailed.
        UnityPurchasing.Initialize(this, builder);
    }

    /// <summary>
    /// 初期化成功.
    /// </summary>
    /// <returns></returns>
    public void OnInitialized( IStoreController controller, IExtensionProvider extensions )
    {
        // Storing both makes IsInitialized true, which purchaseCheck and buyProductID require.
        m_StoreController = controller;
        m_StoreExtensionProvider = extensions;
    }

    /// <summary>
    /// 初期化失敗.
    /// </summary>
    /// <returns></returns>
    public void OnInitializeFailed( InitializationFailureReason error )
    {
        // No case changes state, so the controller stays null and later purchase attempts only
        // release input.
        switch( error )
        {
            case InitializationFailureReason.AppNotKnown:
                break;
            case InitializationFailureReason.PurchasingUnavailable:
                break;
            case InitializationFailureReason.NoProductsAvailable:
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// 初期化確認.
    /// </summary>
    /// <returns></returns>
    private bool IsInitialized()
    {
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }

    /// <summary> 課金ダイアログ </summary>
    public void DiaPurchase( int productID_, string tagName_ )
    {
        // Blocks input for the whole flow; each branch below releases it directly or via a dialog.
        AppUICollider.On();
        _tagName = tagName_;
        if(exceptionFlag)
        {
            AppUICollider.Off();
            ExceptionDialog(tagName_);
        }
        else
        {
            // Offline: the error dialog releases input once it appears.
            if(Application.internetReachability == NetworkReachability.NotReachable)
            {
                userErrorDialog(FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Dialog, 2655));
            }
            else
            {
                // A pending product must be verified first, so the verify dialog is shown with a
                // no-op action and no purchase starts.
                if(this.product != null)
                {
                    AppUICollider.Off();
                    VerifyCheckDialog(tagName_, () => {return;}, ReceiptCheckType.ReBoot);
                    return;
                }
                
                // Stored before the server check because the check, ProcessPurchase and
                // finishPurchase all read it.
                m_product_id = productID_;
                string product_id = SysMaster.GetProductObject(m_product_id).platform_product_id;
                purchaseCheck(product_id);
            }
        }
    }

    private void purchaseCheck(string productID_)
    {
        // Without an initialized store the request ends silently, with only input released.
        if(IsInitialized())
        {
            androidPurchaseCheck(productID_);
        }
        else
        {
            AppUICollider.Off();
        }
    }

    private void androidPurchaseCheck(string productID_)
    {
        // Server-side check; on OK the token read from the data store becomes the purchase
        // payload.
        SysRequestPurchase.Androidcheck(m_product_id, (statusCode_)=>
        {
            switch(statusCode_)
            {
                case Comm.Api.enStatusCode.OK:
                    buyProductID(productID_, Comm.ApiCommManager.Instance.DataStoreReader.ShopAndroidcheck.body.token);
                    break;

                case Comm.Api.enStatusCode.PurchaseLimit:
                    userErrorDialog(FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Dialog, 5889));
                    break;

                default:
                    // Any other status goes to the network error dialog.
                    DialogNetworkError.OpenTop(statusCode_);
                    break;
            }
        });
    }

    /// <summary>
    /// On OK it passes an empty token, which makes buyProductID show the error dialog that returns
    /// to the top screen.
    /// </summary>
    private void iosPurchaseCheck(string productID_)
    {
        SysRequestPurchase.Ioscheck(m_product_id, (statusCode_)=>
        {
            switch(statusCode_)
            {
                case Comm.Api.enStatusCode.OK:
                    buyProductID(productID_, string.Empty);
                    break;

                case Comm.Api.enStatusCode.PurchaseLimit:
                    userErrorDialog(FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Dialog, 5889));
                    break;

                default:
                    DialogNetworkError.OpenTop(statusCode_);
                    break;
            }
        });
    }

    /// <summary>
    /// Starts a purchase only with a non-empty token; a null or empty token opens an error dialog
    /// whose close jumps to the top screen.
    /// </summary>
    private void buyProductID(string productId, string token = "")
    {
        if (IsInitialized())
        {
            Product product = m_StoreController.products.WithID(productId);

            // An unknown or unavailable product ends the flow by releasing input.
            if (product != null && product.availableToPurchase)
            {
                bool flag = false;
                if(token != null)
                {
                    if(token != string.Empty)
                    {
                        // The result comes back through ProcessPurchase or OnPurchaseFailed.
                        m_StoreController.InitiatePurchase(product, token);
                    }
                    else
                    {
                        flag = true;
                    }
                }
                else
                {
                    flag = true;
                }
                if(flag)
                {
                    userErrorDialog(FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Dialog, 3808), flag);
                }
            }
            else
            {
                AppUICollider.Off();
            }
        }
        else
        {
            AppUICollider.Off();
        }
    }
    /// <summary>
    /// 消費成功.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase( PurchaseEventArgs args )
    {
        // Kept so finishPurchase can confirm this transaction after the server accepts it.
        this.product = args.purchasedProduct;
        // The receipt is json whose Payload field is a string of further json holding the purchase
        // data and its signature.
        JsonData purchaseData = JsonMapper.ToObject(args.purchasedProduct.receipt);
        JsonData json = JsonMapper.ToObject((string)purchaseData["Payload"]);
        string InAppData = (string)json["json"];
        string signature = (string)json["signature"];
        this.firstArgument = InAppData;
        this.secondArgument = signature;
        
        // When m_product_id is 0 (a transaction delivered without DiaPurchase), nothing is sent
        // here; the kept product makes the next DiaPurchase open the verify dialog.
        if(m_product_id != 0)
        {
            VerifyReceiptCheck(firstArgument, secondArgument, ReceiptCheckType.ReBoot);
        }
        // Pending leaves the transaction unconsumed until ConfirmPendingPurchase, so the store
        // delivers it again if the app closes first.
        return PurchaseProcessingResult.Pending;
    }

    /// <summary>
    /// 消費失敗.
    /// </summary>
    public void OnPurchaseFailed( Product product, PurchaseFailureReason failureReason )
    {
        // A failure arriving before any DiaPurchase only sets the flag that blocks later
        // purchases.
        if(_tagName == null)
        {
            exceptionFlag = true;
            return;
        }
        // Each known reason shows its own message and records its name; Unknown only releases
        // input.
        switch ( failureReason )
            {
                case PurchaseFailureReason.PurchasingUnavailable:
                    userErrorDialog(FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Dialog, 2657));
                    failurePattern = "PurchasingUnavailable";
                    break;
                case PurchaseFailureReason.ExistingPurchasePending:
                    userErrorDialog(FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Dialog, 2658));
                    failurePattern = "ExistingPurchasePending";
                    break;
                case PurchaseFailureReason.ProductUnavailable:
                     userErrorDialog(FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Dialog, 2659));
                    failurePattern = "ProductUnavailable";
                    break;
                case PurchaseFailureReason.SignatureInvalid:
                     userErrorDialog(FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Dialog, 2660));
                    failurePattern = "SignatureInvalid";
                    break;
                case PurchaseFailureReason.UserCancelled:
                     userErrorDialog(FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Dialog, 2661));
                    failurePattern = "UserCancelled";
                    break;
                case PurchaseFailureReason.PaymentDeclined:
                     userErrorDialog(FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Dialog, 2662));
                    failurePattern = "PaymentDeclined";
                    break;
                case PurchaseFailureReason.Unknown:
                    failurePattern = "Unknown";
                    AppUICollider.Off();
                    break;
            }
    }

    /// <summary>
    /// The empty test reads the stored fields, while the request sends the parameters; callers pass
    /// those same fields.
    /// </summary>
    public void VerifyReceiptCheck(string firstArgument_, string secondArgument_ = "", ReceiptCheckType receiptCheckType_ = ReceiptCheckType.ReBoot)
    {
        var flag = false;
        if(firstArgument == null || firstArgument == string.Empty || secondArgument == null || secondArgument == string.Empty)
        {
            flag = true;
        }
        if(flag)
        {
            // With missing data no request is made and the error dialog is shown instead.
            VerifyErrorDialog();
        }
        else
        {
            androidVerify(firstArgument_, secondArgument_);
        }
    }

    private void androidVerify(string purchaseData_, string signature_)
    {
        // Captured before the request because finishPurchase resets m_product_id to 0 before
        // jewelResult runs.
        int finishProductId = m_product_id;

        SysRequestPurchase.Androidverify( purchaseData_, signature_, (statusCode_)=>
        {
            switch(statusCode_)
            {
                case Comm.Api.enStatusCode.OK:
                    // Confirms the transaction before any dialog, so state is reset even if the
                    // user never closes it.
                    finishPurchase();

                    // The verify dialog exists only in the recovery flow; it slides out into the
                    // finish dialog, while a normal purchase shows the result dialog.
                    if(m_uiDialogVerifyCheck != null)
                    {
                        m_uiDialogVerifyCheck.Out(
                            (GameObject obj) => {
                                VerifyFinishDialog();
                            }
                        );
                    }
                    else
                    {
                        jewelResult(finishProductId);
                    }
                    break;

                case Comm.Api.enStatusCode.PurchaseLimit:
                    userErrorDialog(FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Dialog, 5889));
                    break;

                default:
                    DialogNetworkError.OpenTop(statusCode_);
                    break;
            }
        });
    }

    /// <summary>
    /// Same as androidVerify, but the receipt check type decides the response to OK without a
    /// dialog and to an invalid receipt.
    /// </summary>
    private void iosVerify(string receiptData_, ReceiptCheckType receiptCheckType_)
    {
        int finishProductId = m_product_id;

        SysRequestPurchase.Iosverify( receiptData_, (statusCode_)=>
        {
            switch(statusCode_)
            {
                case Comm.Api.enStatusCode.OK:
                    finishPurchase();
                    if(m_uiDialogVerifyCheck != null)
                    {
                        m_uiDialogVerifyCheck.Out(
                            (GameObject obj) => {
                                VerifyFinishDialog();
                                // Destroy makes the field compare equal to null under Unity rules,
                                // so the next VerifyCheckDialog builds a new dialog.
                                Destroy(m_uiDialogVerifyCheck);
                            }
                        );
                    }
                    else
                    {
                        // None comes from refreshAppReceipt, where no result dialog for the
                        // product follows.
                        if(receiptCheckType_ == ReceiptCheckType.None)
                        {
                            VerifyFinishDialog();
                        }
                        else
                        {
                            jewelResult(finishProductId);
                        }
                    }
                    break;

                case Comm.Api.enStatusCode.PurchaseLimit:
                    userErrorDialog(FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Dialog, 5889));
                    break;

                case Comm.Api.enStatusCode.InvalidReceipt:
                    // Refresh offers a receipt re-fetch only while the verify dialog is open;
                    // ReBoot shows the dialog that quits; None shows nothing.
                    if(receiptCheckType_ == ReceiptCheckType.Refresh)
                    {
                        if(m_uiDialogVerifyCheck != null)
                        {
                            m_uiDialogVerifyCheck.Out(
                                (GameObject obj) => {
                                    refreshReceiptDialog();
                                    Destroy(m_uiDialogVerifyCheck);
                                }
                            );
                        }
                    }
                    else if(receiptCheckType_ == ReceiptCheckType.ReBoot)
                    {
                        receiptErrorDialog();
                    }
                    break;

                default:
                    DialogNetworkError.OpenTop(statusCode_);
                    break;
            }
        });
    }
    /// <summary>
    /// 購入情報置き換え.
    /// </summary>
    private void finishPurchase()
    {
        // Confirms only a pending product, sends both tracking events while m_product_id still
        // holds the id, then clears state so DiaPurchase can buy again.
        if(this.product != null)
        {
            m_StoreController.ConfirmPendingPurchase(this.product);
            MonoSingleton<FoxManager>.Instance.FoxTrackEvent(1, m_product_id);  //Foxログ
            MonoSingleton<AppsFlyerManager>.Instance.TrackEvent(AppsFlyerManager.EventType.Purchase, m_product_id);
            this.product = null;
            m_product_id = 0;
            this.firstArgument = string.Empty;
            this.secondArgument = string.Empty;
        }
    }
    /// <summary>
    /// Same reset as finishPurchase without the tracking events.
    /// </summary>
    public void DEBUG_FinishPurchase()
    {
        if(this.product != null)
        {
            m_StoreController.ConfirmPendingPurchase(this.product);
            this.product = null;
            m_product_id = 0;
            this.firstArgument = string.Empty;
            this.secondArgument = string.Empty;
        }
    }
    /// <summary> エラーダイアログ </summary>
    /// <param name="text_">テキスト</param>
    private void userErrorDialog(string text_, bool titleBack_ = false)
    {
        // Without a tag no dialog is shown and the last failure name is logged as fatal.
        if(_tagName != null)
        {
            if( m_uiDialogSimple == null )
            {
                m_uiDialogSimple = UIDialogManager.CreateSimple_Mi( UIDialog.Icon.Caution, FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Dialog, 2647), text_, FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 921), ( GameObject obj ) =>
                {
                    m_uiDialogSimple.Out( ( GameObject obj2 ) => {
                        // Because the dialog is built once, this callback keeps the titleBack_
                        // value of the call that created it.
                        if(titleBack_)
                            AppSceneManager.JumpTop();
                        else
                            MonoSingleton<UIDialogBuyManager>.Instance.RefreshBuyDialog();
                    } );
                }, App.UI.Overlay, _tagName );
            }

            // Only the text changes on later calls.
            m_uiDialogSimple.Text = text_;
            m_uiDialogSimple.In( ( GameObject obj ) => {
                AppUICollider.Off();
            } );
        }
        else
        {
            App.LogFatal("InAppPurchaseManager TagName NULL : Android : " + failurePattern);
        }
    }

    /// <summary> エラーダイアログ </summary>
    /// <param name="tagName_">タグ名</param>
    public void ExceptionDialog(string tagName_, System.Action action_ = null)
    {
        if( m_exceptionDialog == null )
        {
            m_exceptionDialog = UIDialogManager.CreateSimple_Mi( UIDialog.Icon.Caution, FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Dialog, 4402), FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Dialog, 4973), FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 921), ( GameObject obj ) =>
            {
                m_exceptionDialog.Out( ( GameObject obj2 ) => {
                    // The action captured at creation runs at most once, since it is cleared after
                    // its first run.
                    if(action_ != null)
                    {
                        action_();
                        action_ = null;
                    }
                } );
            }, App.UI.Overlay, tagName_ );
        }

        // Input is not released here; DiaPurchase releases it before calling.
        m_exceptionDialog.In( ( GameObject obj ) => {
            return;
        } );
    }

    /// <summary> レシートエラーダイアログ </summary>
    private void receiptErrorDialog()
    {
        if( m_receiptErrorDialog == null )
        {
            m_receiptErrorDialog = UIDialogManager.CreateSimple_Mi( UIDialog.Icon.Caution, FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Dialog, 3472), FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Dialog, 11389), FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 11386), ( GameObject obj ) =>
            {
                m_receiptErrorDialog.Out( ( GameObject obj2 ) => {
                    // Closing this dialog quits the application.
                    Application.Quit(); 
                } );
            }, App.UI.Overlay, _tagName );
        }

        m_receiptErrorDialog.In( ( GameObject obj ) => {
            AppUICollider.Off();
        } );
    }
    /// <summary> 購入処理ダイアログ </summary>
    private void refreshReceiptDialog()
    {
        if( m_refreshReceiptDialog == null )
        {
            m_refreshReceiptDialog = UIDialogManager.CreateSimple( UIDialog.Window.Middle, UIDialog.Icon.Caution, FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Dialog, 3472), FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Dialog, 11390), UIDialog.Button.S_Mi, null, null, FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 921), ( GameObject go ) =>
            {
                // Slides out with no callback and starts the receipt re-fetch at once.
                m_refreshReceiptDialog.Out( null );
                // 再レシート取得
                refreshAppReceipt();

            }, null, null, App.UI.Overlay, _tagName );
        }

        m_refreshReceiptDialog.In( ( GameObject obj ) => {
            AppUICollider.Off();
        } );
    }

    private void refreshAppReceipt()
    {
        // A fetched receipt is verified with type None; a failed fetch runs the stored action
        // once.
        m_StoreExtensionProvider.GetExtension<IAppleExtensions>().RefreshAppReceipt
        (
            (string receipt) =>
            {
                iosVerify(receipt, ReceiptCheckType.None);
            }
            // レシート取れなかった場合
            , () =>
            {
                if(_action != null)
                {
                    _action();
                    _action = null;
                }
            }
        );
    }
    /// <summary> 購入処理ダイアログ </summary>
    public void VerifyCheckDialog(string tagName_, System.Action action_, ReceiptCheckType receiptCheckType_ = ReceiptCheckType.ReBoot)
    {
        // Stored for the dialogs and callbacks that follow in this flow.
        _tagName = tagName_;
        _action = action_;
        
        if( m_uiDialogVerifyCheck == null )
        {
            m_uiDialogVerifyCheck = UIDialogManager.CreateSimple_Mi( UIDialog.Icon.Caution, FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Dialog, 3471), FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Dialog, 3469), FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 921), ( GameObject obj ) =>
            {
                // The confirm button blocks input again, then verifies the stored receipt data or
                // shows the error dialog when it is missing.
                AppUICollider.On();
                var flag = false;
                if(firstArgument == null || firstArgument == string.Empty || secondArgument == null || secondArgument == string.Empty)
                {
                    flag = true;
                }
                if(flag)
                {
                    VerifyErrorDialog();
                }
                else
                {
                    VerifyReceiptCheck(firstArgument, secondArgument, ReceiptCheckType.ReBoot);
                }
            }, App.UI.Fore, _tagName );
        }

        // Input stays as it is until a later dialog appears.
        m_uiDialogVerifyCheck.In( ( GameObject obj ) => {
            return;
        } );
    }
    public void VerifyFinishDialog()
    {
        if( m_uiDialogVerifyFinish == null )
        {
            m_uiDialogVerifyFinish = UIDialogManager.CreateSimple_Mi( UIDialog.Icon.Caution, FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Dialog, 3472), FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Dialog, 3470), FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 921), ( GameObject obj ) =>
            {
            MonoSingleton<StaticMenu>.Instance.Refresh();    //所有数的更新
                // On close the stored action runs once, and the dialog is destroyed so the next
                // call rebuilds it.
                m_uiDialogVerifyFinish.Out( ( GameObject obj2 ) => 
                { 
                    if(_action != null)
                    {
                        _action();
                        _action = null;
                    }
                    Destroy(m_uiDialogVerifyFinish);
                });
            }, App.UI.Fore, _tagName );
        }

        m_uiDialogVerifyFinish.In( ( GameObject obj ) => {
            AppUICollider.Off();
        } );
    }
    public void VerifyErrorDialog()
    {
        if( m_uiDialogVError == null )
        {
            m_uiDialogVError = UIDialogManager.CreateSimple_Mi( UIDialog.Icon.Caution, FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Dialog, 3472), FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Dialog, 3538), FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 921), ( GameObject obj ) =>
            {
                m_uiDialogVError.Out( ( GameObject obj2 ) => 
                { 
                    if(_action != null)
                    {
                        _action();
                        _action = null;
                    }
                    Destroy(m_uiDialogVError);
                });
            }, App.UI.Fore, _tagName );
        }

        // An open verify dialog slides out first, then the error dialog appears and the verify
        // dialog is destroyed.
        if(m_uiDialogVerifyCheck != null)
        {
            m_uiDialogVerifyCheck.Out( ( GameObject obj) =>
            { 
                m_uiDialogVError.In( ( GameObject obj2 ) => {
                    AppUICollider.Off();
                } );
                Destroy(m_uiDialogVerifyCheck);
            }, null);
        }
        else
        {
            m_uiDialogVError.In( ( GameObject obj ) => {
                AppUICollider.Off();
            } );
        }
    }

    /// <summary>
    /// Id 0 shows no result dialog and only releases input.
    /// </summary>
    private void jewelResult(int productid_)
    {
        if(productid_ != 0)
        {
            MonoSingleton<StaticMenu>.Instance.Refresh();    //所有数の更新
            MonoSingleton<UIDialogBuyManager>.Instance.InBuyResult(productid_);    //購入完了ダイアログ
        }
        AppUICollider.Off();
    }
}
