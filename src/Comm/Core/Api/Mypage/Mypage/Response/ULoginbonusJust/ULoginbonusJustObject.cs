/*
 * Received login-day count for the exact-day bonus, nullable like the normal one.
 */
namespace Comm.Core.Api.Mypage.Mypage.Response.ULoginbonusJust
{
	public class ULoginbonusJustObject
	{
		//	ログインボーナス受取ログイン日数
		public int? login_count { set; get; }
	}
}
