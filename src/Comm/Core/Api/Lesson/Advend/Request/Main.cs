namespace Comm.Core.Api.Lesson.Advend.Request
{
	/// <summary>
	/// Names the lesson episode whose story has been read.
	/// </summary>
	public class Main
	{
		public int program_id { set; get; }
		public int lesson_id { set; get; }
		public int lesson_episode_id { set; get; }
	}
}
