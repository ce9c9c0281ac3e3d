/*
 * Holds one scout record as plain settable fields: ids and sort order, two banner URL strings, a
 * card_resources array, several cost fields, up to three ticket item and count pairs, end dates,
 * and two bonus blocks of the shared item-event type. The class has no logic or checks. Plain ints
 * read as 0 when unset, while the nullable ones read as null, so callers can tell a missing cost
 * from a zero cost.
 */
namespace Comm.Core.Api.GenericObjects.Master.MScout
{
    public class MScoutObject
    {
		public MScoutObject(){}
		public int scout_id { get; set; }
		public int scout_name_id { get; set; }
		public int sort_no { get; set; }
		public int scout_type { get; set; }
		public int scout_resource_no { get; set; }
		public string banner_url { get; set; }
		public string banner_url_detail { get; set; }
		public int? scout_explanation_id { get; set; }
		public int[] card_resources { get; set; }
		public int? purchase_consume { get; set; }
		public int? consume_once { get; set; }
		public int? consume_continuously { get; set; }
		/// <summary>
		/// Ticket slots come as numbered item and count pairs, and nothing ties each item id to its
		/// matching count.
		/// </summary>
		public int? ticket_item_id1 { get; set; }
		public int? ticket_consume_num1 { get; set; }
		public int? ticket_item_id2 { get; set; }
		public int? ticket_consume_num2 { get; set; }
		public int? ticket_item_id3 { get; set; }
		public int? ticket_consume_num3 { get; set; }
		public int? free_continuously_times { get; set; }
		/// <summary>
		/// Both dates stay raw strings; nothing here parses or compares them.
		/// </summary>
		public string early_ed_date { get; set; }
		public string ed_date { get; set; }
		public Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject bonus_once { get; set; }
		public Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject bonus_continuously { get; set; }
    }
}
