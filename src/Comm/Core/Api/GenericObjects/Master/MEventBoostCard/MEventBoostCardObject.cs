/*
 * Describes one m_event_boost_card row, keyed by event_boost_id and card_id.
 */
using MsgPack.Serialization;

#region MEventBoostCardObject

namespace Comm.Core.Api.GenericObjects.Master.MEventBoostCard
{
	public class MEventBoostCardObject
	{
		[MessagePackMember(0)]
		public int event_boost_id { get; set; }
		[MessagePackMember(1)]
		public int card_id { get; set; }
        /// <summary>
        /// parameter_coefficient arrives as a string rather than a number. Any numeric use requires
        /// parsing by the caller, and a bad value fails there, not during decoding.
        /// </summary>
        [MessagePackMember(2)]
        public string parameter_coefficient { get; set; }
        [MessagePackMember(3)]
		public int bonus_event_point { get; set; }
		[MessagePackMember(4)]
		public int boost_type { get; set; }
		[MessagePackMember(5)]
		public int set_flag { get; set; }
	}
}

#endregion MEventBoostCardObject
