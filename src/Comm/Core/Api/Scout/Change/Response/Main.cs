/*
 * Result of changing a scout's draw range: shared item save info, scout event info, and the
 * player's limited scout array.
 */
namespace Comm.Core.Api.Scout.Change.Response
{
	public class Main			// スカウト抽選範囲変更API
	{
		//	サーバー内共通情報
		public Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject item_save_info { set; get; }

		//	内容がスカウト情報
		public Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject scout { set; get; }

		//	ユーザー限定スカウト情報
		public Comm.Core.Api.GenericObjects.User.UScoutLimited.UScoutLimitedObject[] u_scout_limited { set; get; }
	}
}
