/*
 * Returns only the shared item save info after retiring an outing.
 */
namespace Comm.Core.Api.Outing.Retire.Response
{
	public class Main			// 野外イベントリタイアAPI
	{
		//	サーバー内共通情報
		public Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject item_save_info { set; get; }
	}
}
