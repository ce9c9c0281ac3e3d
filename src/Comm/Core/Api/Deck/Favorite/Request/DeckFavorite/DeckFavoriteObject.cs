/*
 * One favorite deck entry: a deck number, five required card numbers and an optional sixth.
 */
using System;

namespace Comm.Core.Api.Deck.Favorite.Request.DeckFavorite
{
	public class DeckFavoriteObject
	{
		public DeckFavoriteObject() { }

		public int deck_no { get; set; }
		/// <summary>
		/// The first five slots are non-nullable, so an unset slot reads as 0; only the sixth can
		/// be null.
		/// </summary>
		public long card_no_1 { get; set; }
		public long card_no_2 { get; set; }
		public long card_no_3 { get; set; }
		public long card_no_4 { get; set; }
		public long card_no_5 { get; set; }
		public Nullable<long> card_no_6 { get; set; }
	}
}
