namespace Comm.Core.Api.Outing.Open.Request
{
	/// <summary>
	/// Names the spot to open within the event.
	/// </summary>
	public class Main			// 野外イベント開放API
	{
		//	イベントＩＤ
		public int event_id { set; get; }

		//	スポットＩＤ 開放するスポットＩＤ
		public int spot_id { set; get; }
	}
}
