namespace Comm.Core.Api.Lesson.Step.Response.SpecialLessonAdvEventInfo
{
	/// <summary>
	/// The special lesson story episode the step has raised.
	/// </summary>
	public class SpecialLessonAdvEventInfoObject
	{
		public int program_id { set; get; }
		public int lesson_id { set; get; }
		public int lesson_episode_id { set; get; }
	}
}
