/*
 * Describes one item entry by type and num, with a nullable option_id but a plain option2_id that
 * reads 0 when unset, plus a min_event_point and a new_flag.
 */
namespace Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo
{
    public class ItemEventInfoObject
    {
		public ItemEventInfoObject(){}
		public int type { get; set; }
		public int num { get; set; }
		public int? option_id { get; set; }
		public int option2_id { get; set; }
		public int min_event_point { get; set; }
		public int new_flag { get; set; }
    }
}
