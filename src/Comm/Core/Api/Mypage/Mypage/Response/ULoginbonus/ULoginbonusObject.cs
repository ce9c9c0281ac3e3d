/*
 * The player's received login-day count for the normal bonus; nullable, so it can be absent.
 */
namespace Comm.Core.Api.Mypage.Mypage.Response.ULoginbonus
{
	public class ULoginbonusObject
	{
		//	ログインボーナス受取ログイン日数
		public int? login_count { set; get; }
	}
}
