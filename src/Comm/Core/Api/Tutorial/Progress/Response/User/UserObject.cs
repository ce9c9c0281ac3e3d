namespace Comm.Core.Api.Tutorial.Progress.Response.User
{
	/// <summary>
	/// Tutorial progress of the player; scene_tutorial_id is a bit set.
	/// </summary>
	public class UserObject
	{
		public int main_tutorial_id { set; get; }
		public long scene_tutorial_id { set; get; }
	}
}
