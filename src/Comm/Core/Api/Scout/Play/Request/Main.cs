/*
 * Plays one scout by its ID, with an int choosing what is consumed.
 */
namespace Comm.Core.Api.Scout.Play.Request
{
	public class Main			// スカウトプレイAPI
	{
		//	スカウトＩＤ
		public int scout_id { set; get; }

		//	消費種別
		public int consume_type { set; get; }
	}
}
