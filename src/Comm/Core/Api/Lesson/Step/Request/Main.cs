namespace Comm.Core.Api.Lesson.Step.Request
{
	/// <summary>
	/// Same fields as the end request.
	/// </summary>
	public class Main
	{
		public int program_id { set; get; }
		public int lesson_id { set; get; }
		public string hash { set; get; }
		public int lesson_count { set; get; }
	}
}
