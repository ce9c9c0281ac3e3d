/*
 * One performance deck entry: a deck number and five nullable card slots, with no main deck flag,
 * unlike the battle and lesson entries.
 */
using System;

namespace Comm.Core.Api.Deck.Performance.Request.DeckPerformance
{
	public class DeckPerformanceObject
	{
		public DeckPerformanceObject() { }

		public int deck_no { get; set; }
		public Nullable<long> card_no_1 { get; set; }
		public Nullable<long> card_no_2 { get; set; }
		public Nullable<long> card_no_3 { get; set; }
		public Nullable<long> card_no_4 { get; set; }
		public Nullable<long> card_no_5 { get; set; }
	}
}
