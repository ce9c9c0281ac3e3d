namespace Comm.Core.Api.Lesson.Step.Response.LessonAdvEventInfo
{
	/// <summary>
	/// The lesson story episode the step has raised.
	/// </summary>
	public class LessonAdvEventInfoObject
	{
		public int program_id { set; get; }
		public int lesson_id { set; get; }
		public int lesson_episode_id { set; get; }
	}
}
