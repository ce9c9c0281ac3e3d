/*
 * EXP exchange result: shared item save info, a rank-up flag with an object of four unlock flags,
 * rank-up notice event info, a loop rank-up flag, a rank-up story open flag and event point
 * achievement info. Every flag is an int, not a bool.
 */
namespace Comm.Core.Api.Shop.Exp.Response
{
	public class Main			// EXP交換API
	{
		//	サーバー内共通情報
		public Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject item_save_info { set; get; }

		//	ランクアップフラグ
		public int rank_up_flag { set; get; }

		//	ランクアップイベント情報
		public Comm.Core.Api.Shop.Exp.Response.RankUpEventInfo.RankUpEventInfoObject rank_up_event_info { set; get; }

		//	内容が「ランクアップ通知」
		public Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject rank_up { set; get; }

		//	ループランクアップフラグ
		public int loop_rank_up_flag { set; get; }

		//	ランクアップstoryオープンフラグ
		public int rank_exp_story_open_flag { set; get; }

		//	内容が「イベントポイント取得情報」
		public Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject event_point_achievement { set; get; }
	}
}
