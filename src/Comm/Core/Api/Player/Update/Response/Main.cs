/*
 * Wraps the updated profile, a user object with the same four strings as the request.
 */
namespace Comm.Core.Api.Player.Update.Response
{
	public class Main			// プロフィール更新API
	{
		public Comm.Core.Api.Player.Update.Response.User.UserObject user { set; get; }
	}
}
