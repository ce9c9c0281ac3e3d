/*
 * Describes one m_event_card_level row. Its point value is long, wider than the two int keys, so
 * large totals decode without overflow.
 */
using MsgPack.Serialization;

#region MEventCardLevelObject

namespace Comm.Core.Api.GenericObjects.Master.MEventCardLevel
{
	public class MEventCardLevelObject
	{
		[MessagePackMember(0)]
		public int event_id { get; set; }
		[MessagePackMember(1)]
		public int card_level { get; set; }
		[MessagePackMember(2)]
		public long point { get; set; }
	}
}

#endregion MEventCardLevelObject
