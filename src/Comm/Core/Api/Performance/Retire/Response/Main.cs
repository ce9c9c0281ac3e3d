/*
 * Returns only the shared item save info after retiring a performance.
 */
namespace Comm.Core.Api.Performance.Retire.Response
{
	public class Main			// パフォーマンスリタイアAPI
	{
		//	サーバー内共通情報
		public Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject item_save_info { set; get; }
	}
}
