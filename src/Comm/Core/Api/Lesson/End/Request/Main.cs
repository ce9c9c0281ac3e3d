namespace Comm.Core.Api.Lesson.End.Request
{
	/// <summary>
	/// The hash and lesson count let a retried call restore the same lesson.
	/// </summary>
	public class Main
	{
		public int program_id { set; get; }
		public int lesson_id { set; get; }
		public string hash { set; get; }
		public int lesson_count { set; get; }
	}
}
