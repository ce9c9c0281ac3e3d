/*
 * Describes one card row of the m_card table. It holds twenty scalar fields at indexes 0 to 19,
 * then three nested ItemEventInfoRootObject records at 20 to 22. Each index binds one property to
 * a fixed member id, so indexes must stay unique and unchanged for payloads to decode into the
 * right fields. Most ids are plain int, but sd_variation_no, both skill ids and scout_serif_id are
 * int?, so readers must handle null for those. The nested records decode with
 * ItemEventInfoRootObject's own member layout, which makes a card row deeper than most rows in the
 * master payload.
 */
using MsgPack.Serialization;

#region MCardObject

namespace Comm.Core.Api.GenericObjects.Master.MCard
{
	public class MCardObject
	{
		[MessagePackMember(0)]
		public int card_id { get; set; }
		[MessagePackMember(1)]
		public int card_name_id { get; set; }
		[MessagePackMember(2)]
		public int variation_no { get; set; }
		[MessagePackMember(3)]
		public int? sd_variation_no { get; set; }
		[MessagePackMember(4)]
		public int bloom_group_id { get; set; }
		[MessagePackMember(5)]
		public int chara_id { get; set; }
		[MessagePackMember(6)]
		public int attr_type { get; set; }
		[MessagePackMember(7)]
		public int rarity { get; set; }
		[MessagePackMember(8)]
		public int action { get; set; }
		[MessagePackMember(9)]
		public int comedy { get; set; }
		[MessagePackMember(10)]
		public int serious { get; set; }
		/// <summary>
		/// Either skill id may be null, so a card can decode with no star skill, no adlib skill, or
		/// neither.
		/// </summary>
		[MessagePackMember(11)]
		public int? skill_star_id { get; set; }
		[MessagePackMember(12)]
		public int? skill_adlib_id { get; set; }
		[MessagePackMember(13)]
		public int bloom { get; set; }
		[MessagePackMember(14)]
		public int backstage_name_id { get; set; }
		[MessagePackMember(15)]
		public int flavor_id { get; set; }
		[MessagePackMember(16)]
		public int? scout_serif_id { get; set; }
		[MessagePackMember(17)]
		public int album_flag { get; set; }
		[MessagePackMember(18)]
		public int section_id { get; set; }
		[MessagePackMember(19)]
		public int profile_id { get; set; }
		/// <summary>
		/// The three specialtraining slots share one nested type. Each can be null independently if
		/// the payload sends nil for it.
		/// </summary>
		[MessagePackMember(20)]
		public global::Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject specialtraining1 { get; set; }
		[MessagePackMember(21)]
		public global::Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject specialtraining2 { get; set; }
		[MessagePackMember(22)]
		public global::Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject specialtraining3 { get; set; }
	}
}

#endregion MCardObject
