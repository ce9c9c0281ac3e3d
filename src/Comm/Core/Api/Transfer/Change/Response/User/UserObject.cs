namespace Comm.Core.Api.Transfer.Change.Response.User
{
	/// <summary>
	/// Transfer code of the player.
	/// </summary>
	public class UserObject
	{
		public string transfer_code { set; get; }
	}
}
