/*
 * Holds one ranking row: the same profile fields as a friend entry, plus that player's event_point
 * and event_ranking, their decks and a list of title ids.
 */
namespace Comm.Core.Api.GenericObjects.Others.RankingList
{
    public class RankingListObject
    {
		public RankingListObject(){}
		public uint player_id { get; set; }
		public uint public_id { get; set; }
		public string player_name { get; set; }
		public string self_introduction { get; set; }
		public int title_id { get; set; }
		public int? title_id2 { get; set; }
		public string in_date { get; set; }
		public int player_rank { get; set; }
		public string last_access_date { get; set; }
		/// <summary>
		/// event_point is a long, and event_ranking is unsigned, so a rank cannot be negative.
		/// </summary>
		public long event_point { get; set; }
		public uint event_ranking { get; set; }
		/// <summary>
		/// These arrays use the RankingList deck types, which are separate from the FriendList ones
		/// even though the fields match.
		/// </summary>
		public Comm.Core.Api.GenericObjects.Others.RankingList.DeckFavorite.DeckFavoriteObject[] deck_favorite { get; set; }
		public Comm.Core.Api.GenericObjects.Others.RankingList.DeckPerformance.DeckPerformanceObject[] deck_performance { get; set; }
		public int[] title_id_list { get; set; }
    }
}
