namespace Comm.Core.Api.Transfer.Snschange.Response.User
{
	/// <summary>
	/// Link state of the player.
	/// </summary>
	public class UserObject
	{
		public int open_id_state { set; get; }
	}
}
