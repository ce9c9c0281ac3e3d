/*
 * Describes one m_event_point_reward row. Its int min_event_point sits beside a nested
 * ItemEventInfoRootObject reward at index 4, and that reward decodes with its own layout.
 */
using MsgPack.Serialization;

#region MEventPointRewardObject

namespace Comm.Core.Api.GenericObjects.Master.MEventPointReward
{
	public class MEventPointRewardObject
	{
		[MessagePackMember(0)]
		public int event_id { get; set; }
		[MessagePackMember(1)]
		public int spot_id { get; set; }
		[MessagePackMember(2)]
		public int event_point_reward_id { get; set; }
		[MessagePackMember(3)]
		public int min_event_point { get; set; }
		[MessagePackMember(4)]
		public global::Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject reward { get; set; }
	}
}

#endregion MEventPointRewardObject
