namespace Comm.Core.Api.Lesson.Start.Request
{
	/// <summary>
	/// use_deck_no chooses which lesson deck is used.
	/// </summary>
	public class Main
	{
		public int program_id { set; get; }
		public int lesson_id { set; get; }
		public int use_deck_no { set; get; }
	}
}
