/*
 * Sends user tags and events to GrowthPush around server API calls. Start initializes the SDK in
 * the production environment, requests a device token and tracks a Start event. Callers pair
 * BeforeRequest, which snapshots diamond count and rank and raises flags for certain API types,
 * with AfterRequest, which clears those flags and reports only values that changed. A saved
 * GrowthPushInitFlag makes initialization send the full tag set once, after the first InfoBasic
 * response; player registration or transfer resets the flag so the next InfoBasic response sends
 * everything again.
 */
using UnityEngine;

/// <summary>
/// GrowthPush 利用する
/// </summary>
public class GrowthPushManager : MonoSingleton<GrowthPushManager>
{
	private bool tokenSent;
	private bool debugSilent;
	private bool m_isDeckRequest = false;
	private bool m_isRegister = false;
	private bool m_isInfoBasic = false;
	private bool m_isHandOver = false;
	
	private GrowthPush.Environment environmentDev = GrowthPush.Environment.Development;
	private GrowthPush.Environment environmentPro = GrowthPush.Environment.Production;
	
	private string applicationId = "YOUR_GROWTHPUSH_APPLICATION_ID";
	private string credentialId = "YOUR_GROWTHPUSH_CREDENTIAL_ID";
	private string senderId = "YOUR_FCM_SENDER_ID"; //sender id is FCM objectID.

	/// <summary>
	/// These start at -1 so that, if no snapshot was taken, any real diamond count or rank differs
	/// and AfterRequest reports it.
	/// </summary>
	private int m_diamondNum = -1;
	private int m_rank = -1;
		
	static string useDebugPrefix             = "_DEBUG";
		
	// Use this for initialization
	void Start ()
	{
		debugSilent = true;
		Growthbeat.GetInstance().SetLoggerSilent(debugSilent);
		GrowthPush.GetInstance().Initialize(applicationId, credentialId, environmentPro, false);
		GrowthPush.GetInstance().RequestDeviceToken(senderId);
		
		var token = GrowthPush.GetInstance().GetDeviceToken();

		TrackEvent("Start", "");
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	//タグを登録.
	public static void SetTag(string name_, string value_ = "")
	{
		// A null value sends nothing; an empty string sets a tag with no value, and any other
		// string sets name and value.
		if(value_ != null)
		{
			if(value_ == string.Empty)
			{
				GrowthPush.GetInstance().SetTag(name_);
			}
			else
			{
				GrowthPush.GetInstance().SetTag(name_, value_);
			}
		}
	}	 
	
	//Event Tracking
	public static void TrackEvent(string name_, string value_ = "")
	{
		// Same null and empty-string rule as SetTag, applied to events.
		if(value_ != null)
		{
			if(value_ == string.Empty)
			{
				GrowthPush.GetInstance().TrackEvent(name_);
			}
			else	//virtualCurrencyあり
			{
				GrowthPush.GetInstance().TrackEvent(name_, value_);
			}
		}
	}
	
	public void BeforeRequest(Comm.Api.enApiType apiType, object requestBody = null)
	{
		// Snapshot before the call so AfterRequest can compare; when the user or status is not
		// loaded the previous snapshot is kept.
		if(SysUser.Instance != null && SysUser.Instance.u_status != null)
		{
			m_diamondNum = SysUser.DiamondCount;
  			m_rank = SysUser.Instance.u_status.player_rank;
		}
		
		//デッキ変更フラグ
		if(apiType == Comm.Api.enApiType.DeckFavorite)
		{
			m_isDeckRequest = true;
		}
		//ユーザー登録フラグ
		if(apiType == Comm.Api.enApiType.PlayerRegister)
		{
			m_isRegister = true;
		}
		//Launch
		if( apiType ==  Comm.Api.enApiType.InfoBasic )
		{
			m_isInfoBasic = true;
		}
		//引き継ぎフラグ
		if( apiType == Comm.Api.enApiType.TransferRegister)
		{
			m_isHandOver = true;
		}
	}
	
	public void AfterRequest()
	{
		if(m_isInfoBasic)
		{
			m_isInfoBasic = false;
			
			// Reads 0 when the key was never saved, so the first InfoBasic response on a fresh
			// install runs initialization and stores 1.
			var flag = AppSaveDataManager.GetInt("GrowthPushInitFlag", 0);
			if(flag == 0)
			{
				AppSaveDataManager.SetInt("GrowthPushInitFlag", 1);
				AppSaveDataManager.Save();
				
				initialization();
			}
		}
		
		// Example: 100 diamonds before the call and 90 after sets the Diamond tag to "90"; an
		// unchanged count sends nothing.
		if( SysUser.Instance != null && SysUser.Instance.u_status != null
			&& m_diamondNum != SysUser.DiamondCount)
		{
			SetTag("Diamond", SysUser.DiamondCount + "");
		}

		if(SysUser.Instance != null && SysUser.Instance.u_status != null
			&& m_rank != SysUser.Instance.u_status.player_rank)
		{
			TrackEvent("Rank", SysUser.Instance.u_status.player_rank + "");
		}

		if( m_isDeckRequest )
		{
			m_isDeckRequest = false;

			// The first card of the first favorite deck decides the Fan tag through its master
			// chara_id.
			long card_no = SysUser.Instance.u_deck_favorite[0].card_no_1;
			var u_card_object = SysUser.GetCardObject( card_no );
			var m_card_object = SysMaster.GetCardObject( u_card_object.card_id );

			SetTag("Fan", m_card_object.chara_id + "");
		}

		if( m_isHandOver )
		{
			m_isHandOver = false;
			
			//引き継ぎ後に再度初期化
			AppSaveDataManager.SetInt("GrowthPushInitFlag", 0);
			AppSaveDataManager.Save();
		}
		
		if(m_isRegister)
		{
			m_isRegister = false;
			
			//登録後に再度初期化
			AppSaveDataManager.SetInt("GrowthPushInitFlag", 0);
			AppSaveDataManager.Save();
		}
	}
	
	//Event trackで利用.
	public void Purchase(int product_id) 
	{
		Comm.Core.Api.GenericObjects.Master.MProduct.MProductObject mMngeObj = SysMaster.GetProductObject((int)product_id);
		// Reports the product's num field, not its price, as the event value.
		int purchasenum = mMngeObj.num;

		TrackEvent("Purchase", purchasenum + "");
	}
	
	//タグ初期化.
	private void initialization()
	{
		if( SysUser.Instance != null && SysUser.Instance.u_status != null)
		{
			SetTag("Diamond", SysUser.DiamondCount+"");
		}
		
		if(SysUser.Instance != null)
		{
			TrackEvent("Indate", SysUser.Instance.in_date);
		}
		
		if(SysUser.Instance != null && SysUser.Instance.u_status != null)
		{
			TrackEvent("Rank", SysUser.Instance.u_status.player_rank+"");
		}
		
		if( SysUser.Instance != null && SysUser.Instance.u_deck_favorite != null
			&& SysUser.Instance.u_deck_favorite.Length > 0)
		{
			long card_no = SysUser.Instance.u_deck_favorite[0].card_no_1;
			var u_card_object = SysUser.GetCardObject( card_no );
			var m_card_object = SysMaster.GetCardObject( u_card_object.card_id );
			
			SetTag("Fan", m_card_object.chara_id + "");
		}

		// An option value of 1 means On; any other value sends Off.
		bool push_option = (SysOption.GetOptionPush() == 1) ? true : false;
		EnableGrowthPush(push_option);
	}

	//メニュー画面の通知設定で利用する.
	public void EnableGrowthPush(bool enable)
	{
		if(enable)
		{
			SetTag("PushOption", "On");
		}
		else
		{
			SetTag("PushOption", "Off");
		}
	}
}
