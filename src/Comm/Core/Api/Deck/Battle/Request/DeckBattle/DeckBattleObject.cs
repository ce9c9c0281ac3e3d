/*
 * One battle deck entry in a request: a deck number, five card slots and an int main deck flag.
 */
using System;

namespace Comm.Core.Api.Deck.Battle.Request.DeckBattle
{
	public class DeckBattleObject
	{
		public DeckBattleObject() { }

		public int deck_no { get; set; }
		/// <summary>
		/// The slots are nullable, so an empty position can be sent as null instead of card number
		/// 0.
		/// </summary>
		public Nullable<long> card_no_1 { get; set; }
		public Nullable<long> card_no_2 { get; set; }
		public Nullable<long> card_no_3 { get; set; }
		public Nullable<long> card_no_4 { get; set; }
		public Nullable<long> card_no_5 { get; set; }
		public int main_deck_flag { get; set; }
	}
}
