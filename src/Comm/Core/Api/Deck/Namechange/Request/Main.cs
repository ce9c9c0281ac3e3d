/*
 * Request body naming a deck by its int type and number, with the new name as a string.
 */
namespace Comm.Core.Api.Deck.Namechange.Request
{
	public class Main
	{
		public Main() { }

		public int deck_type { get; set; }
		public int deck_no { get; set; }
		public string deck_name { get; set; }
	}
}
