/*
 * Request body naming a base card and a material card, both by long card number.
 */
namespace Comm.Core.Api.Card.Bloom.Request
{
	public class Main
	{
		public Main() { }

		public long base_card_no { get; set; }
		public long material_card_no { get; set; }
	}
}
