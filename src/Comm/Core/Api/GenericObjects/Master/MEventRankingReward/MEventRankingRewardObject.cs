/*
 * Describes one m_event_ranking_reward row. Three int fields, including max_event_ranking, are
 * followed by a nested ItemEventInfoRootObject reward at index 3.
 */
using MsgPack.Serialization;

#region MEventRankingRewardObject

namespace Comm.Core.Api.GenericObjects.Master.MEventRankingReward
{
	public class MEventRankingRewardObject
	{
		[MessagePackMember(0)]
		public int event_id { get; set; }
		[MessagePackMember(1)]
		public int event_ranking_reward_id { get; set; }
		[MessagePackMember(2)]
		public int max_event_ranking { get; set; }
		[MessagePackMember(3)]
		public global::Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject reward { get; set; }
	}
}

#endregion MEventRankingRewardObject
