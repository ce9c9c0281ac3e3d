/*
 * Describes one m_event_card_specialtraining row: three non-nullable ints at indexes 0 to 2, keyed
 * by event_id and specialtraining.
 */
using MsgPack.Serialization;

#region MEventCardSpecialtrainingObject

namespace Comm.Core.Api.GenericObjects.Master.MEventCardSpecialtraining
{
	public class MEventCardSpecialtrainingObject
	{
		[MessagePackMember(0)]
		public int event_id { get; set; }
		[MessagePackMember(1)]
		public int specialtraining { get; set; }
		[MessagePackMember(2)]
		public int count { get; set; }
	}
}

#endregion MEventCardSpecialtrainingObject
