/*
 * Scout play result: shared item save info, then three event info objects of one type for the
 * scout itself, tickets and bonuses. It ends with the player's limited scout array, the same array
 * type the change response returns.
 */
namespace Comm.Core.Api.Scout.Play.Response
{
	public class Main			// スカウトプレイAPI
	{
		//	サーバー内共通情報
		public Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject item_save_info { set; get; }

		//	スカウト獲得情報
		public Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject scout { set; get; }

		//	チケット獲得情報
		public Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject ticket { set; get; }

		//	ボーナス獲得情報
		public Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject bonus { set; get; }

		//	ユーザー限定スカウト情報
		public Comm.Core.Api.GenericObjects.User.UScoutLimited.UScoutLimitedObject[] u_scout_limited { set; get; }
	}
}
