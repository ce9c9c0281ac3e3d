namespace Comm.Core.Api.Lesson.Resume.Request
{
	/// <summary>
	/// Names the running lesson to resume.
	/// </summary>
	public class Main
	{
		public int program_id { set; get; }
		public int lesson_id { set; get; }
	}
}
