/*
 * Request body carrying battle deck entries as an array, one object per deck.
 */
using Comm.Core.Api.Deck.Battle.Request.DeckBattle;

namespace Comm.Core.Api.Deck.Battle.Request
{
	public class Main
	{
		public Main() { }

		public Comm.Core.Api.Deck.Battle.Request.DeckBattle.DeckBattleObject[] deck_battle { get; set; }
	}
}
