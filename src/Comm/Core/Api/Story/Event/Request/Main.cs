namespace Comm.Core.Api.Story.Event.Request
{
	/// <summary>
	/// Names the event story episode that has been read.
	/// </summary>
	public class Main
	{
		public int event_story_id { set; get; }
		public int event_story_episode_id { set; get; }
	}
}
