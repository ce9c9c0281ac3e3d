namespace Comm.Core.Api.Info.Low.Response.User
{
	/// <summary>
	/// Card capacity of the player.
	/// </summary>
	public class UserObject
	{
		public int card_max_extension { set; get; }
		public int card_storage_count_max { set; get; }
	}
}
