/*
 * Names an event, a kamepon type and a consume type, all as ints.
 */
namespace Comm.Core.Api.Scout.Kamepon.Request
{
	public class Main			// 亀ポン報酬取得API
	{
		//	イベントＩＤ
		public int event_id { set; get; }

		//	亀ポン種別
		public int kamepon_type { set; get; }

		//	消費種別
		public int consume_type { set; get; }
	}
}
