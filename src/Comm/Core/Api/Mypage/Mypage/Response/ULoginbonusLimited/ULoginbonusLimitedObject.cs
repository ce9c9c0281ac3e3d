/*
 * One entry per limited bonus: its resource ID and a non-nullable received login-day count.
 */
namespace Comm.Core.Api.Mypage.Mypage.Response.ULoginbonusLimited
{
	public class ULoginbonusLimitedObject
	{
		//	ログインボーナスリソースID
		public int loginbonus_limited_id { set; get; }

		//	ログインボーナス受取ログイン日数
		public int login_count { set; get; }
	}
}
