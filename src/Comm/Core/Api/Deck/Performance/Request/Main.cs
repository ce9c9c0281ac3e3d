/*
 * Request body carrying performance deck entries as an array, one object per deck number.
 */
using Comm.Core.Api.Deck.Performance.Request.DeckPerformance;

namespace Comm.Core.Api.Deck.Performance.Request
{
	public class Main
	{
		public Main() { }

		public Comm.Core.Api.Deck.Performance.Request.DeckPerformance.DeckPerformanceObject[] deck_performance { get; set; }
	}
}
