namespace Comm.Core.Api.Lesson.Resume.Response.LessonAdvEventInfo
{
	/// <summary>
	/// The lesson story episode that has come up.
	/// </summary>
	public class LessonAdvEventInfoObject
	{
		public int program_id { set; get; }
		public int lesson_id { set; get; }
		public int lesson_episode_id { set; get; }
	}
}
