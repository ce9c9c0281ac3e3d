/*
 * Outing result: an int injustice flag, first-clear and clear event info, shared item save info,
 * the deck performance array, and event point achievement info. Three nullable event point amounts
 * follow (boost, boost set, link special), so check each for null before summing. Last come an
 * outing flag and an event info object with program, outing and spot IDs. The fields match the
 * performance start response in order and type, apart from the names and that extra spot ID.
 */
namespace Comm.Core.Api.Outing.Start.Response
{
	public class Main			// 野外イベント開始API
	{
		//	InJustice判定フラグ
		public int injustice_flag { set; get; }

		//	内容が「野外イベント初回クリア」
		public Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject outing_first_clear { set; get; }

		//	内容が「野外イベントクリア」
		public Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject outing_clear { set; get; }

		//	サーバー内共通情報
		public Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject item_save_info { set; get; }

		//	ユーザー編成パフォーマンス情報
		public Comm.Core.Api.GenericObjects.User.UDeckPerformance.UDeckPerformanceObject[] u_deck_performance { set; get; }

		//	内容が「イベントポイント取得情報」
		public Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject event_point_achievement { set; get; }

		//	ブーストによるイベントポイント
		public int? boost_event_point { set; get; }

		//	編成カードのブーストセットによるイベントポイント
		public int? boost_set_event_point { set; get; }

		//	編成カードのリンクスペシャルによるイベントポイント
		public int? link_special_event_point { set; get; }

		//	野外フラグ
		public int outing_flag { set; get; }

		//	野外イベント情報
		public Comm.Core.Api.Outing.Start.Response.OutingEventInfo.OutingEventInfoObject outing_event_info { set; get; }
	}
}
