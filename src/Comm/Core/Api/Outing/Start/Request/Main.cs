/*
 * Starts an outing with program, outing and spot IDs, an SP-use flag, a long score, deck number, a
 * deck performance array, and friend and card IDs. The friend ID is a plain uint here, so left
 * unset it is 0, not null.
 */
namespace Comm.Core.Api.Outing.Start.Request
{
	public class Main			// 野外イベント開始API
	{
		//	プログラムＩＤ
		public int program_id { set; get; }

		//	野外ＩＤ
		public int outing_id { set; get; }

		//	スポットＩＤ
		public int spot_id { set; get; }

		//	SP使用フラグ
		public int use_sp { set; get; }

		//	憧れ度
		public long satisfy_point { set; get; }

		//	使用デッキ番号
		public int used_deck_no { set; get; }

		//	ユーザー編成パフォーマンス情報
		public Comm.Core.Api.GenericObjects.User.UDeckPerformance.UDeckPerformanceObject[] u_deck_performance { set; get; }

		//	応援フレンドID
		public uint support_friend_id { set; get; }

		//	カードＩＤ
		public int card_id { set; get; }
	}
}
