namespace Comm.Core.Api.Player.Update.Response.User
{
	/// <summary>
	/// Profile fields echoed back after the update.
	/// </summary>
	public class UserObject
	{
		/// <summary>
		/// プレイヤー名
		/// </summary>
		public string player_name { set; get; }

		/// <summary>
		/// ヒロイン名
		/// </summary>
		public string heroine_name { set; get; }

		/// <summary>
		/// 誕生日
		/// </summary>
		public string birthday { set; get; }

		/// <summary>
		/// 自己紹介
		/// </summary>
		public string self_introduction { set; get; }
	}
}
