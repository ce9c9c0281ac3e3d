namespace Comm.Core.Api.Tipping.Change.Request
{
	/// <summary>
	/// change_card_bit marks which cards to change.
	/// </summary>
	public class Main
	{
		public int event_id { set; get; }
		public int change_card_bit { set; get; }
	}
}
