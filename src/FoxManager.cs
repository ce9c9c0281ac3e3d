using UnityEngine;

using Comm.Core.Api.GenericObjects.Master.MProduct;

/// <summary>
/// FoxManager プラグインで利用するクラス
/// </summary>
public class FoxManager : MonoSingleton<FoxManager>
{
	//メインコードテンテーブル
	public enum ltvPointId
	{
		TutorialComp	= 0,		//チュートリアル完了
		Purchase		= 1,		//購入(課金)
		RANK10			= 10,		//ランク10到達
		RANK50			= 50,		//ランク50到達
		RANK100			= 100,		//ランク100到達
		RANK200			= 200,		//ランク200到達
	}

	//Android用コードテーブル
	private enum AndroidLtvId		
	{
		TutorialComp	= 9206,		//チュートリアル完了
		Purchase		= 9207,		//購入(課金)
		RANK10			= 9213,		//ランク10到達
		RANK50			= 9214,		//ランク50到達
		RANK100			= 9215,		//ランク100到達
		RANK200			= 9216,		//ランク200到達
	}
	
	//iOS用コードテーブル
	private enum iOSLtvId			
	{
		TutorialComp	= 9204,		//チュートリアル完了
		Purchase	 	= 9205,		//購入(課金)
		RANK10			= 9209,		//ランク10到達
		RANK50			= 9210,		//ランク50到達
		RANK100			= 9211,		//ランク100到達
		RANK200			= 9212,		//ランク200到達
	}
		

	// Use this for initialization
	void Start ()
	{
		Cyz.Fox.activate(new Cyz.FoxConfig()
    	{
			// AppID, AppKey, AppSalt are must get in FoX console site
	    	iOSAppId = 0,
	    	iOSAppKey = "YOUR_FOX_IOS_APP_KEY",
	    	iOSAppSalt = "YOUR_FOX_IOS_APP_SALT",

	    	androidAppId = 0,
	    	androidAppKey = "YOUR_FOX_ANDROID_APP_KEY",
	    	androidAppSalt = "YOUR_FOX_ANDROID_APP_SALT",

	    	// iOSCustomizedUserAgent will replace default WKWebView's userAgent if iOSCustomizedUserAgentEnabled is true
	    	// default value for iOSCustomizedUserAgentEnabled is false
	    	iOSCustomizedUserAgentEnabled = false,

	    	// set isDebug to true when you want to do some debug or test
	    	isDebug = true
		});
			
		Cyz.Fox.trackInstall();
		Cyz.Fox.trackSession();
	}

	/// <summary>
	/// FoXプラグインへ送るイベントを利用
	/// </summary>
	public void FoxTrackEvent(int ltvId_, int prodcutId_ = 0)
	{
		var codeId = 0;
		string eventName = string.Empty;

		switch(ltvId_)
		{
			case (int)ltvPointId.TutorialComp:
#if UNITY_IPHONE || UNITY_IOS
				codeId = (int)iOSLtvId.TutorialComp;
#else
		 		codeId = (int)AndroidLtvId.TutorialComp;
#endif
				eventName = "_tutorial_comp";
			break;
		
			case (int)ltvPointId.Purchase:
#if UNITY_IPHONE || UNITY_IOS
				codeId = (int)iOSLtvId.Purchase;
#else
		 		codeId = (int)AndroidLtvId.Purchase;
#endif
				eventName = "_purchase";
			break;
		
			case (int)ltvPointId.RANK10:
#if UNITY_IPHONE || UNITY_IOS
				codeId = (int)iOSLtvId.RANK10;
#else
		 		codeId = (int)AndroidLtvId.RANK10;
#endif
				eventName = "_rank10";
			break;
		
			case (int)ltvPointId.RANK50:
#if UNITY_IPHONE || UNITY_IOS
				codeId = (int)iOSLtvId.RANK50;
#else
		 		codeId = (int)AndroidLtvId.RANK50;
#endif
				eventName = "_rank50";
			break;
			
			case (int)ltvPointId.RANK100:
#if UNITY_IPHONE || UNITY_IOS
				codeId = (int)iOSLtvId.RANK100;
#else
		 		codeId = (int)AndroidLtvId.RANK100;
#endif
				eventName = "_rank100";
			break;
			
			case (int)ltvPointId.RANK200:
#if UNITY_IPHONE || UNITY_IOS
				codeId = (int)iOSLtvId.RANK200;
#else
		 		codeId = (int)AndroidLtvId.RANK200;
#endif
				eventName = "_rank200";
			break;
		}
		
		if(prodcutId_ != 0)	//購入なら
		{
			MProductObject mMngeObj = SysMaster.GetProductObject((int)prodcutId_);
			uint purchaseprice = mMngeObj.price;

			var purchaseEvent = Cyz.FoxEvent.makePurchase(eventName, codeId, purchaseprice, "JPY");
			purchaseEvent.buid = null;
			purchaseEvent.orderId = null;
            purchaseEvent.itemName = string.Empty;
		    purchaseEvent.sku = null;
		    purchaseEvent.quantity = 1;

			Cyz.Fox.trackEvent(purchaseEvent);
		}
		else
		{
			Cyz.FoxEvent addEvent = new Cyz.FoxEvent(eventName, codeId);
    		// set buid to null for debug
    		addEvent.buid = null;
			Cyz.Fox.trackEvent(addEvent);
		}
	}
}
