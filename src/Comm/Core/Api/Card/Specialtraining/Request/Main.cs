/*
 * Request body naming a single card by its long card number.
 */
namespace Comm.Core.Api.Card.Specialtraining.Request
{
	public class Main
	{
		public Main() { }

		public long card_no { get; set; }
	}
}
