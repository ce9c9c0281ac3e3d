/*
 * Describes one event row of the m_event table, with twenty-five members bound to indexes 0 to 24.
 * The only always-present values are the ids, the type, the flags and event_resource_no. Most
 * other numeric fields are nullable, and every date arrives as an unparsed string. Two point
 * thresholds are long? rather than int?, which widens their range beyond 32 bits. Renumbering or
 * reusing any index would shift which payload value lands in which property.
 */
using MsgPack.Serialization;

#region MEventObject

namespace Comm.Core.Api.GenericObjects.Master.MEvent
{
	public class MEventObject
	{
		[MessagePackMember(0)]
		public int event_id { get; set; }
		[MessagePackMember(1)]
		public int event_name_id { get; set; }
		/// <summary>
		/// program_id and event_story_id are int?, so an event row may reference neither.
		/// </summary>
		[MessagePackMember(2)]
		public int? program_id { get; set; }
		[MessagePackMember(3)]
		public int? event_story_id { get; set; }
		[MessagePackMember(4)]
		public int event_boost_id { get; set; }
		[MessagePackMember(5)]
		public int event_ed_flag { get; set; }
		/// <summary>
		/// Both end dates and the three later dates are strings, not DateTime, so any parsing or
		/// comparison is done by the code that reads them.
		/// </summary>
		[MessagePackMember(6)]
		public string event_ed_date { get; set; }
		[MessagePackMember(7)]
		public string ed_date { get; set; }
		[MessagePackMember(8)]
		public int event_resource_no { get; set; }
		[MessagePackMember(9)]
		public int? loop_interval_point { get; set; }
		[MessagePackMember(10)]
		public int? event_point_name_id { get; set; }
		[MessagePackMember(11)]
		public int? unit_name_id { get; set; }
		[MessagePackMember(12)]
		public int? item_icon_id { get; set; }
		[MessagePackMember(13)]
		public int event_type { get; set; }
		[MessagePackMember(14)]
		public int? rival_name_id { get; set; }
		[MessagePackMember(15)]
		public int? kamepon_explanation_id { get; set; }
		[MessagePackMember(16)]
		public string pre_op_date { get; set; }
		[MessagePackMember(17)]
		public string middle_report_date { get; set; }
		[MessagePackMember(18)]
		public string final_report_date { get; set; }
        [MessagePackMember(19)]
        public int? title_border_point { get; set; }
		[MessagePackMember(20)]
		public int? training_card_id { get; set; }
		/// <summary>
		/// These two fields are long?, so values above int.MaxValue (2147483647) still decode
		/// without overflow.
		/// </summary>
		[MessagePackMember(21)]
		public long? training_card_reward_point { get; set; }
		[MessagePackMember(22)]
		public long? performance_border_point { get; set; }
		[MessagePackMember(23)]
		public int? outing_map_id { get; set; }
		[MessagePackMember(24)]
		public int? season_type { get; set; }
	}
}

#endregion MEventObject
