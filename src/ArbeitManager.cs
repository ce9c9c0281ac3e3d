/*
 * A singleton that wraps the work start and work end server requests and maps their status codes
 * to callbacks. Its coin and drop getters read the stored work-end response. They are meaningful
 * only after ConnectInGameEnd has stored one.
 */
using System;
using UnityEngine;

public class ArbeitManager : MonoSingleton<ArbeitManager>
{
	/// <summary>
	/// Both sizes come from the ArbeitDisplaySize singleton.
	/// </summary>
	public float DisplayWidth {
		get {
			return ArbeitDisplaySize.Instance.width;
		}
	}

	public float DisplayHeight {
		get {
			return ArbeitDisplaySize.Instance.height;
		}
	}

	public Comm.Core.Api.Work.Start.Response.Root WorkStart {
		get { return Comm.ApiCommManager.Instance.DataStoreReader.WorkStart; }
	}

	public Comm.Core.Api.Work.Deck.Response.Root WorkDeck {
		get {
			return Comm.ApiCommManager.Instance.DataStoreReader.WorkDeck;
		}
	}

	public Comm.Core.Api.Work.End.Response.Root WorkEnd {
		get {
			return Comm.ApiCommManager.Instance.DataStoreReader.WorkEnd;
		}
	}

	//破棄
	override protected void onDestroy() {
	}

	//ゲーム開始コネクト
	public void ConnectInGameStart(int spotId_, Action success_, Action<int> error_) {
		SysRequestWork.Start(
			MonoSingleton<ArbeitDataManager>.Instance.AreaId,
			spotId_,
			delegate(Comm.Api.enStatusCode statusCode_) {
				// OK calls success_, and InPreparation passes its code as an int to error_. Any
				// other code is logged and opens a network error dialog, and neither callback
				// runs.
				switch (statusCode_) {
				case Comm.Api.enStatusCode.OK:
					success_();
					break;
				case Comm.Api.enStatusCode.InPreparation:
					error_((int)statusCode_);
					break;
				default:
					Debug.Log("ConnectInGameStart error:" + statusCode_);
					DialogNetworkError.OpenTop(statusCode_);
					return;
				}
			}
		);
	}

	//ゲーム終了コネクト
	public void ConnectInGameEnd(int spotId_, Action success_, Action<int> error_, Action injustice_) {
		// Uses the hash from the stored work-start response, so a successful start must come
		// first. The sent coin and item counts come from the InGame tally.
		SysRequestWork.End(
			WorkStart.body.hash, // hash_
			MonoSingleton<ArbeitDataManager>.Instance.AreaId, // areaId_
			spotId_, // spotId_
			AppScene<AppSceneArbeit>.Instance.InGame.Get.coin, // getCoin_
			AppScene<AppSceneArbeit>.Instance.InGame.Get.item, // getItem_
			delegate(Comm.Api.enStatusCode statusCode_) {
				switch (statusCode_) {
				case Comm.Api.enStatusCode.OK:
					// An OK response with injustice_flag 1 goes to injustice_ rather than
					// success_.
					if (WorkEnd.body.injustice_flag == 1) {
						injustice_();
					} else {
						success_();
					}
					break;
				default:
					DialogNetworkError.OpenTop(statusCode_);
					break;
				}
			});
	}

	//■■■■■■■■■■■■■■■■■■■■■■■■
	//■ ドロップアイテム処理
	//■■■■■■■■■■■■■■■■■■■■■■■■
	public Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject[] GetDropItemList() {
		// Returns null when the response has no drops.
		Comm.Core.Api.Work.End.Response.Main resData = WorkEnd.body;
		if (!isDrop(resData)) {
			return null;
		}

		return resData.work_clear.item_event_info;
	}

	//今回のゲームで入手したコイン
	public int GetCoin() {
		Comm.Core.Api.Work.End.Response.Main resData = WorkEnd.body;
		if (!isDrop(resData)) {
			return 0;
		}
		
		Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject[] itemEventInfo = resData.work_clear.item_event_info;
		
		int num = itemEventInfo.Length;
		// Returns num of the first drop whose type equals 2, or 0 if none match. For drops of type
		// 1 and type 2 with num 30, it returns 30.
		for (int i = 0; i < num; i++) {
			Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject dropData = itemEventInfo[i];
		
			if (dropData.type == 2) {
				return dropData.num;
			}
		}
		
		return 0;
	}

	//この前のゲームのコイン
	public int PrevCoin() {
		// Derived from the two getters. For a total of 500 and a gain of 30, it returns 470.
		return TotalCoin() - GetCoin();
	}

	//ゲーム前のコイン
	public int TotalCoin() {
		Comm.Core.Api.Work.End.Response.Main resData = WorkEnd.body;
		// Returns 0 when there are no drops, even though item_save_info is not checked.
		if (!isDrop(resData)) {
			return 0;
		}
		
		return WorkEnd.body.item_save_info.u_status.coin;
	}

	//ドロップアイテムがあるか
	bool isDrop(Comm.Core.Api.Work.End.Response.Main resData_) {
		// True only when work_clear exists and holds a non-empty item_event_info array.
		if (resData_.work_clear == null) {
			return false;
		}
		
		if (resData_.work_clear.item_event_info == null) {
			return false;
		}
		
		if (resData_.work_clear.item_event_info.Length < 1) {
			return false;
		}
		
		return true;
	}
}
