/*
 * Request body carrying one long card number and the int favorite flag to set for it.
 */
namespace Comm.Core.Api.Card.Lock.Request
{
	public class Main
	{
		public Main() { }

		public long card_no { get; set; }
		public int favorite_flag { get; set; }
	}
}
