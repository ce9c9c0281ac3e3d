/*
 * Received login-day count for the rookie bonus; it may be null.
 */
namespace Comm.Core.Api.Mypage.Mypage.Response.ULoginbonusRookie
{
	public class ULoginbonusRookieObject
	{
		//	ログインボーナス受取ログイン日数
		public int? login_count { set; get; }
	}
}
