namespace Comm.Core.Api.Tutorial.Progress.Request
{
	/// <summary>
	/// SysRequestTutorial sets one of the two ids and leaves the other null.
	/// </summary>
	public class Main
	{
		public int? main_tutorial_id { set; get; }
		public long? scene_tutorial_id { set; get; }
	}
}
