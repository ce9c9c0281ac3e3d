/*
 * Rookie login bonus master row, the same shape as the normal one: login-day threshold, item type,
 * quantity and nullable option ID.
 */
namespace Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusRookie
{
	public class MLoginbonusRookieObject
	{
		//	ログインボーナス条件値 ログイン日数
		public int login_normal_count { set; get; }

		//	ログインボーナス付与アイテム種別
		public int type { set; get; }

		//	ログインボーナス付与アイテム数量
		public int num { set; get; }

		//	ログインボーナス付与アイテムオプション情報
		public int? option_id { set; get; }
	}
}
