/*
 * Returns a purchase token string and the shared item save info after a point charge.
 */
namespace Comm.Core.Api.Shop.Androidverify.Response
{
	public class Main			// AndroidポイントチャージAPI
	{
		//	購入トークン
		public string purchase_token { set; get; }

		//	サーバー内共通情報
		public Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject item_save_info { set; get; }
	}
}
