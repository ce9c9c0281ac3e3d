/*
 * Profile update: player and heroine names, a self introduction, and the birthday as a string
 * rather than a date type.
 */
namespace Comm.Core.Api.Player.Update.Request
{
	public class Main			// プロフィール更新API
	{
		//	プレイヤー名
		public string player_name { set; get; }

		//	ヒロイン名
		public string heroine_name { set; get; }

		//	自己紹介
		public string self_introduction { set; get; }

		//	誕生日
		public string birthday { set; get; }
	}
}
