/*
 * Names an event by integer ID and an unsigned page number of its ranking.
 */
namespace Comm.Core.Api.Mypage.Eventranking.Request
{
	public class Main			// イベントランキングAPI
	{
		//	イベントＩＤ
		public int event_id { set; get; }

		//	ページ番号
		public uint page_no { set; get; }
	}
}
