/*
 * My-page payload built around login bonus state. Four master arrays (normal, period-limited,
 * rookie, exact-day) describe rewards. The matching user records hold received login-day counts:
 * normal, rookie and exact-day are single objects with a nullable count, while period-limited is
 * an array with non-null counts. Both limited sides carry loginbonus_limited_id, so rows can be
 * paired. Alongside sit int box and diamond alert flags, friend support and flower counts, an
 * unsigned affection total and the shared item save info.
 */
namespace Comm.Core.Api.Mypage.Mypage.Response
{
	public class Main			// マイページAPI
	{
		//	ログインボーナスマスタ情報
		public Comm.Core.Api.Mypage.Mypage.Response.MLoginbonus.MLoginbonusObject[] m_loginbonus { set; get; }

		//	期間限定ログインボーナスマスタ情報
		public Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusLimited.MLoginbonusLimitedObject[] m_loginbonus_limited { set; get; }

		//	ルーキー限定ログインボーナスマスタ情報
		public Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusRookie.MLoginbonusRookieObject[] m_loginbonus_rookie { set; get; }

		//	ログイン日数限定ログインボーナスマスタ情報
		public Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusJust.MLoginbonusJustObject[] m_loginbonus_just { set; get; }

		//	通常ログインボーナスユーザー情報
		public Comm.Core.Api.Mypage.Mypage.Response.ULoginbonus.ULoginbonusObject u_loginbonus { set; get; }

		//	ルーキーログインボーナスユーザー情報
		public Comm.Core.Api.Mypage.Mypage.Response.ULoginbonusRookie.ULoginbonusRookieObject u_loginbonus_rookie { set; get; }

		//	期間限定ログインボーナスユーザー情報
		public Comm.Core.Api.Mypage.Mypage.Response.ULoginbonusLimited.ULoginbonusLimitedObject[] u_loginbonus_limited { set; get; }

		//	ログイン日数限定ログインボーナスユーザー情報
		public Comm.Core.Api.Mypage.Mypage.Response.ULoginbonusJust.ULoginbonusJustObject u_loginbonus_just { set; get; }

		//	ボックスアラートフラグ
		public int box_alert_flag { set; get; }

		//	ダイヤアラートフラグ
		public int diamond_alert_flag { set; get; }

		//	フレンド応援数
		public int friend_support_count { set; get; }

		//	フレンド送り花数
		public int friend_flower_count { set; get; }

		//	フレンド愛情度累計
		public uint total_friend_point { set; get; }

		//	サーバー内共通情報
		public Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject item_save_info { set; get; }
	}
}
