/*
 * Master row: login-day threshold, granted item type and quantity, and an option ID that may be
 * null.
 */
namespace Comm.Core.Api.Mypage.Mypage.Response.MLoginbonus
{
	public class MLoginbonusObject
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
