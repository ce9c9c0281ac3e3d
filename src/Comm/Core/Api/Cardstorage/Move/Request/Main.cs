/*
 * Request body with an int move type and the long numbers of the cards to move.
 */
namespace Comm.Core.Api.Cardstorage.Move.Request
{
	public class Main
	{
		public Main() { }

		public int move_type { get; set; }
		public long[] move_card_list { get; set; }
	}
}
