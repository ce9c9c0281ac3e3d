/*
 * Describes one item row of the m_item table: fifteen members at indexes 0 to 14. Ten are
 * always-present ints, and five are nullable fields covering limit, effect, link and change
 * details.
 */
using MsgPack.Serialization;

#region MItemObject

namespace Comm.Core.Api.GenericObjects.Master.MItem
{
	public class MItemObject
	{
		[MessagePackMember(0)]
		public int item_id { get; set; }
		[MessagePackMember(1)]
		public int item_name_id { get; set; }
		[MessagePackMember(2)]
		public int item_category { get; set; }
		[MessagePackMember(3)]
		public int detail_name_id { get; set; }
		[MessagePackMember(4)]
		public int sort_no { get; set; }
		[MessagePackMember(5)]
		public int num_max_limit { get; set; }
		[MessagePackMember(6)]
		public int limit_flag { get; set; }
		/// <summary>
		/// The limit type and option are int?, so they can be null even when limit_flag is set.
		/// Readers must check both.
		/// </summary>
		[MessagePackMember(7)]
		public int? limit_date_type { get; set; }
		[MessagePackMember(8)]
		public int? limit_option_id { get; set; }
		[MessagePackMember(9)]
		public int effect_type { get; set; }
		[MessagePackMember(10)]
		public int? effect_value { get; set; }
		[MessagePackMember(11)]
		public int unit_id { get; set; }
		/// <summary>
		/// transition_link is long? here, the same type as on the banner rows. change_item_id is
		/// int?.
		/// </summary>
		[MessagePackMember(12)]
		public long? transition_link { get; set; }
		[MessagePackMember(13)]
		public int change_type { get; set; }
		[MessagePackMember(14)]
		public int? change_item_id { get; set; }
	}
}

#endregion MItemObject
