/*
 * Carries the player's own rank, which may be null, and an array of ranking border entries.
 */
namespace Comm.Core.Api.Mypage.Eventmypage.Response
{
	public class Main			// イベントマイページAPI
	{
		//	自身の順位
		public uint? self_ranking { set; get; }

		//	ボーダー情報
		public Comm.Core.Api.GenericObjects.Others.RankingBorderInfo.RankingBorderInfoObject[] ranking_border_info { set; get; }
	}
}
