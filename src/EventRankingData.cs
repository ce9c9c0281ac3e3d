/*
 * Builds one display row for each entry of the ranking list in the API data store and gathers the
 * icon downloads each row needs. A row's Download merges its favorite card request with its two
 * title requests, all under the Ranking tag.
 */
using System.Collections.Generic;
using Comm.Core.Api.GenericObjects.Master;
using Comm.Core.Api.GenericObjects.Others;
using Comm.Core.Api.GenericObjects.User;

public class EventRankingData
{
	/// <summary>
	/// Position in the response list; GetMyRankIdx returns this value to locate the player's own
	/// row.
	/// </summary>
	public int index;
	public uint playerId;
	public uint publicId;
	public string name;
	public int rank;
	public string profile;
	public uint ranking;
	public long point;
	public bool myself;
	public Favorite favorite = new Favorite();
	public Title title = new Title();

	// カード
	public class Card
	{
		public int id;
		public string IconPath { get { return SysPath.GetCardIcon( id); } }
		public AppResourceManager.Request[] Download()
		{
			return new AppResourceManager.Request[]{
				AppResourceManager.Download( IconPath, "Ranking", null),
			};
		}
	}

	// お気に入り
	public class Favorite
	{
		public Card leader = new Card();
		public AppResourceManager.Request[] Download()
		{
			return leader.Download();
		}
	}

	// 称号
	public class Title
	{
		public int? sub;
		/// <summary>
		/// Stays -1 until createData copies title_id from the response.
		/// </summary>
		public int main = -1;
		public string PathMain { get { return SysPath.GetTitle( main); } }
		public string PathSub {
			get {
				// Empty string when no sub title is set.
				string path = string.Empty;
				if( sub.HasValue)
					path = SysPath.GetTitle( sub.Value);
				return path;
			}
		}
		public AppResourceManager.Request[] Download()
		{
			return new AppResourceManager.Request[]{
				AppResourceManager.Download( PathMain, "Ranking", null),
				AppResourceManager.Download( PathSub, "Ranking", null),
			};
		}
	}

	// ダウンロード
	public AppResourceManager.Request[] Download()
	{
		// Concatenates the arrays. The favorite gives one request and the title two, so len is 1
		// and the result holds 3 requests, with the title ones at indices 1 and 2.
		var requests = favorite.Download();
		var titleRequests = title.Download();
		int len = requests.Length;
		System.Array.Resize( ref requests, len + titleRequests.Length);
		System.Array.Copy( titleRequests, 0, requests, len, titleRequests.Length);
		return requests;
	}

	public static List<EventRankingData> CreateSearchs()
	{
		var list = Comm.ApiCommManager.Instance.DataStoreReader.MypageEventranking.body.ranking_list;
		return createData( list);
	}
	private static List<EventRankingData> createData( RankingList.RankingListObject[] list_)
	{
		var dataList = new List<EventRankingData>();
		// A null list gives an empty result.
		int len = list_ != null ? list_.Length : 0;
		for( int i = 0; i < len; i++){
			var list = list_[i];
			var d = new EventRankingData();
			d.index = i;
			d.playerId = list.player_id;
			d.publicId = list.public_id;
			d.name = list.player_name;
			d.rank = list.player_rank;
			d.profile = list.self_introduction;
			d.title.main = list.title_id;
			d.title.sub = list.title_id2;
			// Only the first favorite deck entry supplies the leader card icon.
			d.favorite.leader.id = list.deck_favorite[0].card_id;
			// Marks the logged-in player's own row by comparing player ids.
			d.myself = list.player_id == SysUser.Instance.player_id ? true : false;
			d.ranking = list.event_ranking;
			d.point = list.event_point;
			dataList.Add( d);
		}
		return dataList;
	}
}
