namespace Comm.Core.Api.Title.Equipment.Response.User
{
	/// <summary>
	/// Title slots of the player.
	/// </summary>
	public class UserObject
	{
		public int title_id { set; get; }
		public int? title_id2 { set; get; }
	}
}
