namespace Comm.Core.Api.Story.Eventopen.Request
{
	/// <summary>
	/// Names the event story episode to open.
	/// </summary>
	public class Main
	{
		public int event_story_id { set; get; }
		public int event_story_episode_id { set; get; }
	}
}
