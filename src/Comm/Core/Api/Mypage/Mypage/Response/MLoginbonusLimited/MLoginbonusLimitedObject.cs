/*
 * Period-limited login bonus master row: resource ID, login-day threshold, granted item type,
 * quantity and nullable option. Display data follows: an unsigned resource number, before and
 * after file names held as ints, dialogue text, and start and end times as raw strings.
 */
namespace Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusLimited
{
	public class MLoginbonusLimitedObject
	{
		//	ログインボーナスリソースID
		public int loginbonus_limited_id { set; get; }

		//	ログインボーナス条件値 ログイン日数
		public int login_limited_count { set; get; }

		//	ログインボーナス付与アイテム種別
		public int type { set; get; }

		//	ログインボーナス付与アイテム数量
		public int num { set; get; }

		//	ログインボーナス付与アイテムオプション情報
		public int? option_id { set; get; }

		//	ログインボーナスリソース管理番号
		public uint loginbonus_limited_resource_no { set; get; }

		//	前ファイル名
		public int pre_filename { set; get; }

		//	後ファイル名
		public int post_filename { set; get; }

		//	セリフ
		public string serif { set; get; }

		//	開始日時
		public string op_date { set; get; }

		//	終了日時
		public string ed_date { set; get; }
	}
}
