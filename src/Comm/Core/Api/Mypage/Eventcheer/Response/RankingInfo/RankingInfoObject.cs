namespace Comm.Core.Api.Mypage.Eventcheer.Response.RankingInfo
{
	/// <summary>
	/// One row of the cheer ranking.
	/// </summary>
	public class RankingInfoObject
	{
		public int? chara_id { set; get; }
		public uint ranking { set; get; }
		public int up_flag { set; get; }
	}
}
