/*
 * Kamepon reward result: shared item save info, kamepon event info and an int completion flag.
 */
namespace Comm.Core.Api.Scout.Kamepon.Response
{
	public class Main			// 亀ポン報酬取得API
	{
		//	サーバー内共通情報
		public Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject item_save_info { set; get; }

		//	内容が 亀ポン情報
		public Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject kamepon { set; get; }

		//	完了フラグ
		public int complete_flag { set; get; }
	}
}
