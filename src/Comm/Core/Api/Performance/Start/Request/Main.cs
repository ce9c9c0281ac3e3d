/*
 * Starts a performance with program and performance IDs, an SP-use flag, a long satisfaction
 * score, deck number, a deck performance array and a card ID. The supporting friend ID is a
 * nullable uint, and link_special_list holds nullable longs, so any single entry may be null.
 */
namespace Comm.Core.Api.Performance.Start.Request
{
	public class Main			// パフォーマンス開始API
	{
		//	プログラムＩＤ
		public int program_id { set; get; }

		//	パフォーマンスＩＤ
		public int performance_id { set; get; }

		//	SP使用フラグ
		public int use_sp { set; get; }

		//	満足度
		public long satisfy_point { set; get; }

		//	使用デッキ番号
		public int used_deck_no { set; get; }

		//	ユーザー編成パフォーマンス情報
		public Comm.Core.Api.GenericObjects.User.UDeckPerformance.UDeckPerformanceObject[] u_deck_performance { set; get; }

		//	応援フレンドID
		public uint? support_friend_id { set; get; }

		//	カードＩＤ
		public int card_id { set; get; }

		//	リンクスペシャル
		public long?[] link_special_list { set; get; }
	}
}
