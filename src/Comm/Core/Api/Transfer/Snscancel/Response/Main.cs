namespace Comm.Core.Api.Transfer.Snscancel.Response
{
	/// <summary>
	/// Link state after the unlink.
	/// </summary>
	public class Main
	{
		public Comm.Core.Api.Transfer.Snscancel.Response.User.UserObject user { set; get; }
	}
}
