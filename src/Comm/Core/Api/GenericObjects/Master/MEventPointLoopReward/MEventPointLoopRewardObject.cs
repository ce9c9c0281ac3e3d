/*
 * Describes one m_event_point_loop_reward row. Three int keys at indexes 0 to 2 are followed by a
 * nested ItemEventInfoRootObject reward at index 3.
 */
using MsgPack.Serialization;

#region MEventPointLoopRewardObject

namespace Comm.Core.Api.GenericObjects.Master.MEventPointLoopReward
{
	public class MEventPointLoopRewardObject
	{
		[MessagePackMember(0)]
		public int event_id { get; set; }
		[MessagePackMember(1)]
		public int spot_id { get; set; }
		[MessagePackMember(2)]
		public int event_point_loop_reward_id { get; set; }
		[MessagePackMember(3)]
		public global::Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject reward { get; set; }
	}
}

#endregion MEventPointLoopRewardObject
