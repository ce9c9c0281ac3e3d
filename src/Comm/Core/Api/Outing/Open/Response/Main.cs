/*
 * Spot-open result: event info for the opened outdoor spot, plus the shared item save info.
 */
namespace Comm.Core.Api.Outing.Open.Response
{
	public class Main			// 野外イベント開放API
	{
		//	内容が「野外イベント解放」
		public Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject outing_spot_open { set; get; }

		//	サーバー内共通情報
		public Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject item_save_info { set; get; }
	}
}
