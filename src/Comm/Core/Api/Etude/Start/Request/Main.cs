/*
 * Request body for starting an etude: program and etude ids, an sp value, a gauge point, the deck
 * used, the performance decks, and a support friend id and card id.
 */
using Comm.Core.Api.GenericObjects.User.UDeckPerformance;

namespace Comm.Core.Api.Etude.Start.Request
{
	public class Main
	{
		public Main() { }

		public int program_id { get; set; }
		public int etude_id { get; set; }
		public int use_sp { get; set; }
		public long get_gauge_point { get; set; }
		public int used_deck_no { get; set; }
		/// <summary>
		/// Reuses the generic user deck type that the replies also return.
		/// </summary>
		public Comm.Core.Api.GenericObjects.User.UDeckPerformance.UDeckPerformanceObject[] u_deck_performance { get; set; }
		public uint support_friend_id { get; set; }
		public int card_id { get; set; }
	}
}
