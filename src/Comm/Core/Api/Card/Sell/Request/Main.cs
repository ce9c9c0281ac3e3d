/*
 * Request body listing the card numbers to sell, split into two long arrays, the second named for
 * storage.
 */
namespace Comm.Core.Api.Card.Sell.Request
{
	public class Main
	{
		public Main() { }

		public long[] sell_card_list { get; set; }
		public long[] sell_card_storage_list { get; set; }
	}
}
