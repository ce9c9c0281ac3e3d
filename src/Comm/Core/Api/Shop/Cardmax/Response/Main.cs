/*
 * Returns only the shared item save info after the expansion.
 */
namespace Comm.Core.Api.Shop.Cardmax.Response
{
	public class Main			// 持ちカードマックス拡張API
	{
		//	サーバー内共通情報
		public Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject item_save_info { set; get; }
	}
}
