/*
 * Describes one m_event_kamepon row: five non-nullable ints keyed by event_id and kamepon_type,
 * bound to indexes 0 to 4.
 */
using MsgPack.Serialization;

#region MEventKameponObject

namespace Comm.Core.Api.GenericObjects.Master.MEventKamepon
{
	public class MEventKameponObject
	{
		[MessagePackMember(0)]
		public int event_id { get; set; }
		[MessagePackMember(1)]
		public int kamepon_type { get; set; }
		[MessagePackMember(2)]
		public int consume_once { get; set; }
        [MessagePackMember(3)]
        public int loop_flag { get; set; }
        [MessagePackMember(4)]
        public int add_point { get; set; }
    }
}

#endregion MEventKameponObject
