/*
 * Returns only the shared item save info after an option update.
 */
namespace Comm.Core.Api.Option.Update.Response
{
	public class Main			// オプション更新API
	{
		//	サーバー内共通情報
		public Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject item_save_info { set; get; }
	}
}
