/*
 * Describes one m_event_card_star row: event_id, star_level and count, all plain ints at indexes 0
 * to 2.
 */
using MsgPack.Serialization;

#region MEventCardStarObject

namespace Comm.Core.Api.GenericObjects.Master.MEventCardStar
{
	public class MEventCardStarObject
	{
		[MessagePackMember(0)]
		public int event_id { get; set; }
		[MessagePackMember(1)]
		public int star_level { get; set; }
		[MessagePackMember(2)]
		public int count { get; set; }
	}
}

#endregion MEventCardStarObject
