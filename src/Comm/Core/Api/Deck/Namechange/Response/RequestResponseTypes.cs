/*
 * Reply to a deck rename: the shared Root envelope wraps a Main body with four deck arrays, one
 * each for lesson, performance, battle and favorite decks, using the generic user deck types.
 */
using Comm.Core.Api.GenericObjects.User.UDeckLesson;
using Comm.Core.Api.GenericObjects.User.UDeckPerformance;
using Comm.Core.Api.GenericObjects.User.UDeckBattle;
using Comm.Core.Api.GenericObjects.User.UDeckFavorite;

namespace Comm.Core.Api.Deck.Namechange.Response
{
	/// <summary>
	/// Any of the four arrays that is never assigned stays null, so check each one before use
	/// rather than assuming all are filled.
	/// </summary>
	public class Main
	{
		public Main() { }

		public Comm.Core.Api.GenericObjects.User.UDeckLesson.UDeckLessonObject[] u_deck_lesson { get; set; }
		public Comm.Core.Api.GenericObjects.User.UDeckPerformance.UDeckPerformanceObject[] u_deck_performance { get; set; }
		public Comm.Core.Api.GenericObjects.User.UDeckBattle.UDeckBattleObject[] u_deck_battle { get; set; }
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
