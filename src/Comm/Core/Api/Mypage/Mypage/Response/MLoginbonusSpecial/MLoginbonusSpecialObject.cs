/*
 * Special login bonus master row: a total-days cap, the login-day threshold, item_type (not type,
 * as in the other master rows), quantity, nullable option, a signed int resource number, card ID,
 * dialogue, and start and end times as strings.
 */
namespace Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusSpecial
{
	public class MLoginbonusSpecialObject
	{
		//	限定SP獲得上限数 ログイン累計日数
		public int loginbonus_limited_count { set; get; }

		//	ログインボーナス条件値 ログイン日数
		public int login_limited_count { set; get; }

		//	ログインボーナス付与アイテム種別
		public int item_type { set; get; }

		//	ログインボーナス付与アイテム数量
		public int num { set; get; }

		//	ログインボーナス付与アイテムオプション情報
		public int? option_id { set; get; }

		//	ログインボーナスリソース管理番号
		public int loginbonus_limited_resource_no { set; get; }

		//	カードID
		public int card_id { set; get; }

		//	セリフ
		public string serif { set; get; }

		//	開始日時
		public string op_date { set; get; }

		//	終了日時
		public string ed_date { set; get; }
	}
}
