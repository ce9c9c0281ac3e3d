namespace Comm.Core.Api.Lesson.Resume.Response.SpecialLessonAdvEventInfo
{
	/// <summary>
	/// The special lesson story episode that has come up.
	/// </summary>
	public class SpecialLessonAdvEventInfoObject
	{
		public int program_id { set; get; }
		public int lesson_id { set; get; }
		public int lesson_episode_id { set; get; }
	}
}
