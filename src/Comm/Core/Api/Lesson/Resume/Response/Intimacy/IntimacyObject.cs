namespace Comm.Core.Api.Lesson.Resume.Response.Intimacy
{
	/// <summary>
	/// Intimacy of the card at each deck position.
	/// </summary>
	public class IntimacyObject
	{
		public int card_no_1 { set; get; }
		public int card_no_2 { set; get; }
		public int card_no_3 { set; get; }
		public int card_no_4 { set; get; }
		public int card_no_5 { set; get; }
	}
}
