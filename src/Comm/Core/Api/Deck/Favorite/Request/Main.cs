/*
 * Request body carrying favorite deck entries as an array, one object per deck number.
 */
using Comm.Core.Api.Deck.Favorite.Request.DeckFavorite;

namespace Comm.Core.Api.Deck.Favorite.Request
{
	public class Main
	{
		public Main() { }

		public Comm.Core.Api.Deck.Favorite.Request.DeckFavorite.DeckFavoriteObject[] deck_favorite { get; set; }
	}
}
