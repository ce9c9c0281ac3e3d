namespace Comm.Core.Api.Tutorial.Progress.Response
{
	/// <summary>
	/// Tutorial progress as stored.
	/// </summary>
	public class Main
	{
		public Comm.Core.Api.Tutorial.Progress.Response.User.UserObject user { set; get; }
	}
}
