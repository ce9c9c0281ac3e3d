namespace Comm.Core.Api.Mypage.Eventcheer.Response
{
	/// <summary>
	/// Cheer ranking of the event.
	/// </summary>
	public class Main
	{
		public Comm.Core.Api.Mypage.Eventcheer.Response.RankingInfo.RankingInfoObject[] ranking_info { set; get; }
		public string self_ranking_date { set; get; }
		public string vote_ranking_date { set; get; }
	}
}
