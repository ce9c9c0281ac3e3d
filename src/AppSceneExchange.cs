/*
 * Runs the exchange menu screen as an app scene: Next stores the requested tab under a key,
 * FromNext reads it back, and Init later hands it to the ExchangeMain component it creates.
 * DownloadResource queues the screen's prefabs and every exchange master row's item assets under
 * the scene tag. UnloadResource releases that tag together with the string categories Init loaded.
 * RefreshList, SelectTab, UpdateStart and EndScreen all forward to that ExchangeMain, so they need
 * Init to have run first. RequestExchange sends one exchange request and routes its status code,
 * while Get_exchange_ids intersects three master-data filters to pick matching exchange IDs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Comm.Core.Api.GenericObjects.Master.MExchange;
using Comm.Core.Api.GenericObjects.Master.MVoice;
using Comm.Core.Api.GenericObjects.Master.MVoicePackage;
using Comm.Core.Api.GenericObjects.Master.MEventBoostCard;
using Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo;
using PrideRia;
using static Sys;
using static Sys.Filter;
using Comm;
using Comm.Api;

public class AppSceneExchange : AppScene<AppSceneExchange>, IAppScene
{
	#region 定数
	public enum TabType_Ex
	{
		Card = 1,
		Item = 2,
		Voice = 3,
	}

	public enum LimitType_Ex
	{
		Normal = 1,
		Limited = 2,
	}

	/// <summary>自AppScene名</summary>
	public const string TagName = "MenuExchange";

	/// <summary>引き継ぎキー</summary>
	private const string NextKey = "Key_MenuExchange";

	/// <summary>紐付くリソース</summary>
	private static string[] Path = 
	{
		Path_Menu_Exchange,
		Path_Menu_Exchange_Header,
		Path_Menu_Exchange_Item,
		Path_Menu_Exchange_Item2,
		Path_DialogContM_ConfirmExchange,
		Path_DialogContM_VoiceSet_Item,
		Path_DialogContM_VoiceSet_Scroll,
		Path_DialogContM_CountExchange,
	};

	/// <summary>
	/// String categories that Init loads one at a time and UnloadResource releases; both walk this
	/// same array, so a category added here is covered by load and unload alike.
	/// </summary>
	private readonly FixedStringAppCategory.ID[] CategoryAppScene =
	{
		FixedStringAppCategory.ID.Exchange,
		FixedStringAppCategory.ID.D_VoiceText,
	};

	public const string Path_Menu_Exchange = "Prefab/UI/Menu/Menu_Exchange.prefab";
	public const string Path_Menu_Exchange_Header = "Prefab/UI/Menu/Menu_Exchange_Header.prefab";
	public const string Path_Menu_Exchange_Item = "Prefab/UI/Menu/Menu_Exchange_Item.prefab";
	public const string Path_Menu_Exchange_Item2 = "Prefab/UI/Menu/Menu_Exchange_Item2.prefab";
	public const string Path_DialogContM_ConfirmExchange = "Prefab/UI/Menu/DialogContM_ConfirmExchange.prefab";
	public const string Path_DialogContM_VoiceSet_Item = "Prefab/UI/Menu/DialogContM_VoiceSet_Item.prefab";
	public const string Path_DialogContM_VoiceSet_Scroll = "Prefab/UI/Menu/DialogContM_VoiceSet_Scroll.prefab";
	public const string Path_DialogContM_CountExchange = "Prefab/UI/Menu/DialogContM_CountExchange.prefab";

	public static SysString.CardNameType CardNameOnly = SysString.CardNameType.CardNameOnly;
	public static SysString.CardNameType CardNameOnlyBracket = SysString.CardNameType.CardNameOnlyBracket;
	public static SysString.CardNameType CharaNameOnly = SysString.CardNameType.CharaNameOnly;
	public const string DUMMY = "DUMMY";
	#endregion


	#region Field
	/// <summary>
	/// Component on the main panel, found in createPrefab; it is null until Init runs, and every
	/// refresh, tab and close call goes through it.
	/// </summary>
	private ExchangeMain m_uiMain;

	/// <summary>
	/// Tab to open, set by FromNext before Init and reused by UpdateStart when the screen is
	/// reopened.
	/// </summary>
	private TabType_Ex m_exchange_type;

	/// <summary>
	/// Filled in Init with every row of the event boost card master, in master order; each Init
	/// replaces it with a new list.
	/// </summary>
	public List<MEventBoostCardObject> BoostList;
	#endregion
	

	#region AppScene

	protected override void onAwake()
	{
		
	}

	protected override void onDestroy()
	{
		
	}


	/// <summary>次の画面へ移動</summary>
	/// <param name="type">開くタブ</param>
	public static void Next(TabType_Ex type)
	{
		// The tab travels as the only argument under NextKey, which FromNext casts back to
		// TabType_Ex.
		KeyValuePair<string, object>[] args = 
		{
			new KeyValuePair<string, object>(NextKey, type)
		};
		AppSceneManager.Next(AppScreen.ScreenType.Menu_Exchange, args);
	}

	/// <summary>画面遷移で画面を作る対象</summary>
	/// <param name="screen"></param>
	/// <param name="args"></param>
	public void FromNext(AppScreen.ScreenType screen, Dictionary<string, object> args)
	{
		// A null argument dictionary falls back to the Card tab.
		if (args != null)
		{
			m_exchange_type = (TabType_Ex)args[NextKey];
		}
		else
		{
			m_exchange_type = TabType_Ex.Card;
		}
	}

	/// <summary>ジャンプ遷移で画面を作る対象</summary>
	/// <param name="screen"></param>
	public void FromJump(AppScreen.ScreenType screen)
	{
		
	}

	/// <summary>戻り遷移で画面を作る対象</summary>
	/// <param name="enumId"></param>
	public void FromBack(int enumId)
	{
				
	}

	#region リソース系

	/// <summary>このAppsceneで使用する外部ソースをダウンロードリストに積む
	/// 積んどくだけなので完了を待つ必要は無い</summary>
	public System.Collections.IEnumerator DownloadResource()
	{
		// Download only queues work under TagName, so the coroutine can yield once without waiting
		// for anything to finish.
		SysDownload.Download(Path, TagName);

		// 交換アイテム、カード詳細の素材をDLする
		downloadItem();

		// 消しとばしても大丈夫
		yield return null;
	}

	/// <summary>
	/// Walks every exchange master row and queues both item_event_info arrays, from and to, plus
	/// card-detail assets for the qualifying entries of each.
	/// </summary>
	private void downloadItem()
	{
		MExchangeObject[] exchanges = SysMaster.Instance.m_exchange;

		foreach (MExchangeObject exchange in exchanges)
		{
			// もらう物
			SysDownload.Download(exchange.from.item_event_info, TagName);
			downloadCardDetail(exchange.from.item_event_info);

			// 消費するもの
			SysDownload.Download(exchange.to.item_event_info, TagName);
			downloadCardDetail(exchange.to.item_event_info);
		}
	}

	/// <summary>
	/// A null array is skipped; otherwise each entry goes to the single-item overload in order.
	/// </summary>
	private void downloadCardDetail(ItemEventInfoObject[] infoArray)
	{
		if (infoArray == null) return;
		int max = infoArray.Length;

		for (int ii = 0; ii < max; ii++)
		{
			downloadCardDetail(infoArray[ii]);
		}
	}

	/// <summary>
	/// Only entries whose type is 20 trigger DialogCardDetail, with option_id cast to int as the
	/// ID; other types queue nothing extra here.
	/// </summary>
	private void downloadCardDetail(ItemEventInfoObject info)
	{
		// カードなら
		if (info.type == 20)
		{
			SysDownload.DialogCardDetail((int)info.option_id, TagName);
		}
	}

	/// <summary>破棄</summary>
	public void UnloadResource()
	{
		// Releasing the tag frees everything DownloadResource and createPrefab registered under
		// TagName.
		AppTagManager.ReleaseTags(TagName);
		//==========文字列管理==========
		// 所持カテゴリの開放
		SysString.UnloadCategory(CategoryAppScene);
	}

	#endregion

	/// <summary>初期化</summary>
	/// <returns>待機</returns>
	public IEnumerator Init()
	{
		//========自動操作なし=========
		AppUICollider.On();
		
		//======リストにもどるボタン有効=========
		StaticMenu.Instance.AddBack(0, AppScreen.ScreenType.Menu_Top);
		StaticMenu.Instance.AddBack();

		//==========文字列管理==========
		// 所持カテゴリのロード
		int max = CategoryAppScene.Length;
		// Each category is requested and then polled once per frame until loaded before the next
		// one starts, so createPrefab runs only after all are available.
		for (int ii = 0; ii < max; ii++)
		{
			FixedStringManager.Instance.LoadCategoryAsync(CategoryAppScene[ii]);
			while (!FixedStringManager.Instance.IsLoaded(CategoryAppScene[ii])) yield return null;
		}

		// doUIオブジェクト生成
		createPrefab();

		// 最大BOOST数を取得
		BoostList = new List<MEventBoostCardObject>();

		// AddRange copies the array's elements into the new list, so later changes to the list
		// leave the master array as it is.
		MEventBoostCardObject[] boostArray = SysMaster.Instance.m_event_boost_card;

		BoostList.AddRange(boostArray);

		yield return null;
	}

	/// <summary>オブジェクト生成部分</summary>
	private void createPrefab()
	{
		//======UIプレハブを生成========
		GameObject inst = AppUIManager.CreateInstancePanel(Path_Menu_Exchange, TagName);
		// Both panels are registered under TagName so that UnloadResource releases them.
		GameObject doInstHeader = AppUIManager.CreateInstancePanel(Path_Menu_Exchange_Header, TagName);

		// ダイアログ関係
		inst.AddComponent<ExchangeDialogManager>();

		// ドロワー展開用のタブ
		m_uiMain = inst.GetComponent<ExchangeMain>();
		// m_exchange_type must already be set by FromNext here, since it picks the tab the main
		// panel opens on; the header component is handed over to ExchangeMain.
		m_uiMain.Init(m_exchange_type, doInstHeader.GetComponent<ExchangeHeader>());
	}
	
	/// <summary>画面を開きなおす</summary>
	public void UpdateStart()
	{
		m_uiMain.StartAnimation(m_exchange_type);
	}

	/// <summary>リストの更新</summary>
	public void RefreshList()
	{
		// All three tabs are rebuilt regardless of which one is showing.
		m_uiMain.RefreshList(TabType_Ex.Card);
		m_uiMain.RefreshList(TabType_Ex.Item);
		m_uiMain.RefreshList(TabType_Ex.Voice);

	}

	/// <summary>ヘッダー(預かり数)の更新</summary>
	public void RefreshHeader()
	{
		m_uiMain.Refresh_Header();
	}

	/// <summary>タブの切り替え</summary>
	/// <param name="exchange_type">交換アイテム種別</param>
	public void SelectTab(TabType_Ex exchange_type)
	{
		m_uiMain.SelectTab(exchange_type);
	}

	/// <summary>画面を閉じる</summary>
	/// <param name="finishDel">イベントが完了したときに呼ばれるデリゲート</param>
	public static void EndScreen(System.Action finishDel)
	{
		// Static, so it reaches the live scene through Instance; finishDel is passed on unchanged.
		Instance.m_uiMain.EndScreen(finishDel);
	}

	/// <summary>交換リクエスト(通信を実行)</summary>
	/// <param name="exchange_id">交換対象 (exchange_id)</param>
	/// <param name="count">交換する個数</param>
	/// <param name="onOkDel">OK時の処理</param>
	/// <param name="dialog">交換してる後ろのダイアログ</param>
	public static void RequestExchange(int exchange_id, int count, System.Action<int> onOkDel, UIDialog dialog)
	{
		// The callback receives only the status code; on OK the reward value is read from
		// ApiCommManager's data store.
		SysRequestExchange.Exchange(exchange_id, count, (statusCode) =>
		{
			switch (statusCode)
			{
				// A null onOkDel is allowed; the over_flag result is then simply not reported.
				case enStatusCode.OK:
					if (onOkDel != null)
					{
						// リミンパした数を返す
						onOkDel(ApiCommManager.Instance.DataStoreReader.ExchangeChange.body.exchange_reward.over_flag);					
					}
					break;
				// Closed first closes the dialog, and only when its out callback runs does it open
				// the InEndLimited dialog, which is handed refresh to rebuild every tab list.
				case enStatusCode.Closed:
					System.Action refresh = () =>
					{
						AppSceneExchange.Instance.RefreshList();
					};
					dialog.Out(o =>
					{
						MonoSingleton<ExchangeDialogManager>.Instance.InEndLimited(refresh);
					});
					break;
				// Any other status code opens the top-level network error dialog, and onOkDel is
				// not called.
				default:
					DialogNetworkError.OpenTop(statusCode);
					break;
			}
		});
	}

	/// <summary>条件から、該当する交換IDを取得する。</summary>
	/// <param name="enumList">該当する条件のEnumリスト</param>
	/// <returns>該当する交換IDリスト</returns>
	public static List<int> Get_exchange_ids(List<System.Enum> enumList)
	{
		// Each list collects IDs for one filter kind, and the result keeps the year_ids entries
		// present in both other lists, in year_ids order. If enumList holds no Year, Class or
		// ObtainState value, that list stays empty and so does the result. Example: years {3,5,8},
		// classes {5,8}, obtain {8} gives {8}.
		List<int> year_ids = new List<int>();
		List<int> class_ids = new List<int>();
		List<int> obtain_ids = new List<int>();
		
		int max = enumList.Count;
		for (int ii = 0; ii < max; ii++)
		{
			System.Enum anEnum = enumList[ii];

			System.Type type = anEnum.GetType();
			// The three checks are separate ifs, but a value has only one type, so at most one
			// branch runs per entry; enums of other types are ignored.
			if (type == typeof(Year))
			{
				// 年代
				year_ids.AddRange(get_exchange_ids_year((Year)anEnum));
			}
			if (type == typeof(Sys.Filter.Class))
			{
				// 組
				class_ids.AddRange(get_exchange_ids_class((Sys.Filter.Class)anEnum));
			}
			if (type == typeof(ObtainState))
			{
				// ボイス取得状態
				obtain_ids.AddRange(get_exchange_ids_obtain((ObtainState)anEnum));
			}
		}

		// 共通の物のみポイッ
		return year_ids.FindAll(class_ids.Contains).FindAll(obtain_ids.Contains);
	}

	/// <summary>
	/// Only rows passing isVoiceSet are considered; All adds each of them, otherwise the year comes
	/// from the first to item's option_id.
	/// </summary>
	private static List<int> get_exchange_ids_year(Year year)
	{
		List<int> list = new List<int>();

		int max = SysMaster.Instance.m_exchange.Length;
		for (int ii = 0; ii < max; ii++)
		{
			MExchangeObject m_exchange = SysMaster.Instance.m_exchange[ii];

			// ボイスセットでなければcontinue
			if (!isVoiceSet(m_exchange)) continue;

			if (year == Year.All)
			{
				list.Add(m_exchange.exchange_id);
				continue;
			}

			// 一年以上離れている場合もあるので、2ヶ所を取って遅い方のボイスの年代を採用する。
			// =>パケット容量を少なくするため片方を採用する。DLサイズの小さい前方の値を使用する
			int? voiceId = m_exchange.to.item_event_info[0].option_id;
			// Rows with no option_id, or with no voice objects for it, are left out.
			if (!voiceId.HasValue) continue;
			List<MVoiceObject> voiceObjectList = SysMaster.GetVoiceObjectList(voiceId.Value);
			if (voiceObjectList.Count == 0) continue;
			MVoiceObject voiceObject = voiceObjectList[0];

			// The op_date of the first voice object is parsed, and its year must equal the Year
			// member's integer value for the row to match.
			int voiceYear = SysRequest.StringToDate(voiceObject.op_date).Year;
			if (voiceYear == (int) year)
			{
				list.Add(m_exchange.exchange_id);
			}
		}
		return list;
	}

	private static List<int> get_exchange_ids_class(Sys.Filter.Class team_type)
	{
		List<int> list = new List<int>();

		int max = SysMaster.Instance.m_exchange.Length;
		for (int ii = 0; ii < max; ii++)
		{
			MExchangeObject m_exchange = SysMaster.Instance.m_exchange[ii];

			// ボイスセットでなければcontinue
			if (!isVoiceSet(m_exchange)) continue;

			if (team_type == Sys.Filter.Class.All)
			{
				list.Add(m_exchange.exchange_id);
				continue;
			}

			int? voiceId = m_exchange.to.item_event_info[0].option_id;
			if (!voiceId.HasValue) continue;

			MVoicePackageObject voicePackageObject = SysMaster.GetVoicePackageObject(voiceId.Value);

			// The package's team_type is reduced modulo 5 before the comparison; for example
			// team_type 7 gives 2 and matches the Class member whose value is 2.
			if ((voicePackageObject.team_type % 5) == (int) team_type)
			{
				list.Add(m_exchange.exchange_id);
			}
		}
		return list;
	}

	/// <summary>
	/// Builds the list of exchange IDs the user already has in u_exchange, then keeps voice-set
	/// rows according to state.
	/// </summary>
	private static List<int> get_exchange_ids_obtain(ObtainState state)
	{
		// 交換済みIDリストを作る
		List<int> exchangedList = new List<int>();

		int q_max = SysUser.Instance.u_exchange.Length;
		for (int qq = 0; qq < q_max; qq++)
		{
			var exchange = SysUser.Instance.u_exchange[qq];
			exchangedList.Add(exchange.exchange_id);
		}

		List<int> list = new List<int>();

		int max = SysMaster.Instance.m_exchange.Length;
		for (int ii = 0; ii < max; ii++)
		{
			MExchangeObject m_exchange = SysMaster.Instance.m_exchange[ii];

			// ボイスセットでなければcontinue
			if (!isVoiceSet(m_exchange)) continue;

			if (state == ObtainState.All)
			{
				list.Add(m_exchange.exchange_id);
				continue;
			}

			// Any state other than All keeps only rows whose exchange_id is absent from the user's
			// exchanged list; Contains scans that list once per row.
			bool ret = exchangedList.Contains(m_exchange.exchange_id);

			if (!ret)
			{
				list.Add(m_exchange.exchange_id);
			}
		}
		return list;
	}

	/// <summary>
	/// Requires the first to item to exist and have type 25; the checks run left to right, so a
	/// missing array or entry stops evaluation before it is indexed.
	/// </summary>
	private static bool isVoiceSet(MExchangeObject m_exchange)
	{
		return m_exchange.to != null &&
		       m_exchange.to.item_event_info != null &&
		       m_exchange.to.item_event_info.Length > 0 &&
		       m_exchange.to.item_event_info[0] != null &&
		       m_exchange.to.item_event_info[0].type == 25;
	}
	#endregion
}
