namespace Comm.Core.Api.Title.Equipment.Response
{
	/// <summary>
	/// The titles worn after the change.
	/// </summary>
	public class Main
	{
		public Comm.Core.Api.Title.Equipment.Response.User.UserObject user { set; get; }
	}
}
