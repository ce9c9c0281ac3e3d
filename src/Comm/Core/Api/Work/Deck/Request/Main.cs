namespace Comm.Core.Api.Work.Deck.Request
{
	/// <summary>
	/// The two cards sent to work.
	/// </summary>
	public class Main
	{
		public long card_no_1 { set; get; }
		public long card_no_2 { set; get; }
	}
}
