/*
 * Reply to the favorite deck call: the shared Root envelope of status and error fields wraps a
 * Main body that holds the resulting decks as generic user deck objects.
 */
using Comm.Core.Api.GenericObjects.User.UDeckFavorite;

namespace Comm.Core.Api.Deck.Favorite.Response
{
	public class Main
	{
		public Main() { }

		public Comm.Core.Api.GenericObjects.User.UDeckFavorite.UDeckFavoriteObject[] u_deck_favorite { get; set; }
	}
	public class Root
	{
		public Root() { }

		public int status_code { get; set; }
		public string reason_phrase { get; set; }
		public string execute_date { get; set; }
		public string dialog_message { get; set; }
		public string exception_file { get; set; }
		public int exception_line { get; set; }
		public string error_message { get; set; }
		public Main body { get; set; }
	}
}
