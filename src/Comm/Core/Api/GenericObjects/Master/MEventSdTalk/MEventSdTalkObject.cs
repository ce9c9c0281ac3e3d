/*
 * Describes one m_event_sd_talk row: five non-nullable ints at indexes 0 to 4, including two bloom
 * group ids and talk_rate.
 */
using MsgPack.Serialization;

#region MEventSdTalkObject

namespace Comm.Core.Api.GenericObjects.Master.MEventSdTalk
{
	public class MEventSdTalkObject
	{
		[MessagePackMember(0)]
		public int event_id { get; set; }
		[MessagePackMember(1)]
		public int talk_id { get; set; }
		[MessagePackMember(2)]
		public int bloom_group_id1 { get; set; }
		[MessagePackMember(3)]
		public int bloom_group_id2 { get; set; }
		[MessagePackMember(4)]
		public int talk_rate { get; set; }
	}
}

#endregion MEventSdTalkObject
