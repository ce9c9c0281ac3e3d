/*
 * Master row keyed by an exact login-day count in just_num, with item type, quantity and a
 * nullable option ID.
 */
namespace Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusJust
{
	public class MLoginbonusJustObject
	{
		//	ログインボーナス条件値 ログイン日数
		public int just_num { set; get; }

		//	ログインボーナス付与アイテム種別
		public int type { set; get; }

		//	ログインボーナス付与アイテム数量
		public int num { set; get; }

		//	ログインボーナス付与アイテムオプション情報
		public int? option_id { set; get; }
	}
}
