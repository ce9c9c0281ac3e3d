/*
 * Holds one friend entry: profile data, rank and date strings, flags, two deck arrays and a list
 * of title ids. Its profile fields match RankingListObject, but the two deck arrays use the
 * FriendList deck types, so the two classes cannot share deck instances.
 */
namespace Comm.Core.Api.GenericObjects.Others.FriendList
{
    public class FriendListObject
    {
		public FriendListObject(){}
		/// <summary>
		/// Both player ids are unsigned, so they cannot hold negative values.
		/// </summary>
		public uint player_id { get; set; }
		public uint public_id { get; set; }
		public string player_name { get; set; }
		public string self_introduction { get; set; }
		public int title_id { get; set; }
		/// <summary>
		/// Only the second title id is nullable; title_id reads 0 when unset.
		/// </summary>
		public int? title_id2 { get; set; }
		public string in_date { get; set; }
		public int player_rank { get; set; }
		public string last_access_date { get; set; }
		public string friend_in_date { get; set; }
		public string friend_request_passive_in_date { get; set; }
		/// <summary>
		/// add_friend_point is nullable, while both flags below are plain ints that read 0 when
		/// unset.
		/// </summary>
		public int? add_friend_point { get; set; }
		public int flower_active_flag { get; set; }
		public int new_flag { get; set; }
		public Comm.Core.Api.GenericObjects.Others.FriendList.DeckFavorite.DeckFavoriteObject[] deck_favorite { get; set; }
		public Comm.Core.Api.GenericObjects.Others.FriendList.DeckPerformance.DeckPerformanceObject[] deck_performance { get; set; }
		public int[] title_id_list { get; set; }
    }
}
