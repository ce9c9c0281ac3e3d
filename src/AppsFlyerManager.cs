using System.Collections.Generic;
using UnityEngine;
using Comm.Core.Api.GenericObjects.Master.MProduct;

/// <summary>
/// AppsFlyer利用するクラス
/// </summary>
public class AppsFlyerManager : MonoSingleton<AppsFlyerManager>
{
	private bool tokenSent;
	private string devKey = "YOUR_APPSFLYER_DEV_KEY";
	private string packagename = "YOUR_APPSFLYER_APP_ID";
	private string iosAppId = "YOUR_IOS_APP_ID";

	public enum EventType 
	{
		TutorialComp = 0,
		Purchase = 1,
		RANK10 = 10,
		RANK50 = 50,
		RANK100 = 100,
		RANK200 = 200,
	}

	// Use this for initialization
	void Start ()
	{
		GameObject gameObject = NGUITools.AddChild(base.gameObject);
		gameObject.name = "AppsFlyerTrackerCallbacks";
		gameObject.AddComponent<AppsFlyerTrackerCallbacks>();
		
		AppsFlyer.setAppsFlyerKey(devKey);

		AppsFlyer.setAppID(packagename);

		AppsFlyer.init(devKey);
#if UNITY_ANDROID
		AppsFlyer.setGCMProjectNumber("YOUR_GCM_PROJECT_NUMBER");
#endif
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	/// <summary>
	/// イベントをトラッキング
	/// </summary>
	public void TrackEvent(EventType evenType_, int prodcutId_ = 0)
	{
		var eventName = string.Empty;
		Dictionary<string, string> eventValues = null;
		
		switch(evenType_)
		{
			case EventType.TutorialComp:
				eventName = "af_TutorialComp";
				eventValues = new Dictionary<string, string>();
				eventValues.Add("af_success", "1");
				break;
			
			case EventType.RANK10:
				eventName = "af_level_achieved";
				eventValues = new Dictionary<string, string>();
				eventValues.Add("af_Rank", "10");				
				break;
		
			case EventType.RANK50:
				eventName = "af_level_achieved";
				eventValues = new Dictionary<string, string>();
				eventValues.Add("af_Rank", "50");				
				break;
			
			case EventType.RANK100:
				eventName = "af_level_achieved";
				eventValues = new Dictionary<string, string>();
				eventValues.Add("af_Rank", "100");				
				break;
			
			case EventType.RANK200:
				eventName = "af_level_achieved";
				eventValues = new Dictionary<string, string>();
				eventValues.Add("af_Rank", "200");				
				break;
				
			case EventType.Purchase:
				if(prodcutId_ != 0)
				{
					MProductObject mMngeObj = SysMaster.GetProductObject((int)prodcutId_);
					uint purchaseprice = mMngeObj.price;
					uint product_id = mMngeObj.product_id;
					eventName = "af_purchase";
					eventValues = new Dictionary<string, string>();
					eventValues.Add("af_content_id", product_id.ToString());
					eventValues.Add("af_currency", "JPY");
					eventValues.Add("af_quantity", "1");
					eventValues.Add("af_price", purchaseprice.ToString());
				}
				break;
			
			default:
				App.Assert("AppsFlyerManager 設定されていないEvent");
				break;
		}

#if UNITY_ANDROID || UNITY_IOS
		if(eventValues != null)
		{
			AppsFlyer.trackRichEvent(eventName, eventValues);
		}
#endif
	}
}
