/*
 * Performance result: an int injustice flag, first-clear and clear event info, shared item save
 * info, the deck performance array, and event point achievement info. Three nullable event point
 * amounts come from boost, boost set and link special; adding a null int? gives null, so check
 * each one first. Last come a performance flag and an event info object holding program and
 * performance IDs. The outing start response has the same layout, with an extra spot ID.
 */
namespace Comm.Core.Api.Performance.Start.Response
{
	public class Main			// パフォーマンス開始API
	{
		//	InJustice判定フラグ
		public int injustice_flag { set; get; }

		//	内容が「パフォーマンス初回クリア」
		public Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject performance_first_clear { set; get; }

		//	内容が「パフォーマンスクリア」
		public Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject performance_clear { set; get; }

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

		//	パフォーマンスフラグ
		public int performance_flag { set; get; }

		//	パフォーマンスイベント情報
		public Comm.Core.Api.Performance.Start.Response.PerformanceEventInfo.PerformanceEventInfoObject performance_event_info { set; get; }
	}
}
