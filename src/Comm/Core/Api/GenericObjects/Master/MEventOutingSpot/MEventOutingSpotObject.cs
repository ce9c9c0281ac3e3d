/*
 * Describes one m_event_outing_spot row pairing an event_id with a spot_id.
 */
using MsgPack.Serialization;

#region MEventOutingSpotObject

namespace Comm.Core.Api.GenericObjects.Master.MEventOutingSpot
{
	public class MEventOutingSpotObject
	{
		[MessagePackMember(0)]
		public int event_id { get; set; }
		[MessagePackMember(1)]
		public int spot_id { get; set; }
	}
}

#endregion MEventOutingSpotObject
