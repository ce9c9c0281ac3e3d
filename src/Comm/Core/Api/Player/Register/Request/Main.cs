/*
 * Sends the player name and heroine name as plain strings.
 */
namespace Comm.Core.Api.Player.Register.Request
{
	public class Main			// プレイヤー登録/更新API
	{
		//	プレイヤー名
		public string player_name { set; get; }

		//	ヒロイン名
		public string heroine_name { set; get; }
	}
}
