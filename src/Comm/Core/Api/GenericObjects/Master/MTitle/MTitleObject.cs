/*
 * Holds one title with a name id, a type, the id of the text explaining how it is earned, and a
 * reward in the shared item-event type.
 */
namespace Comm.Core.Api.GenericObjects.Master.MTitle
{
    public class MTitleObject
    {
		public MTitleObject(){}
		public int title_id { get; set; }
		public int title_name_id { get; set; }
		public int title_type { get; set; }
		public int get_explanation_id { get; set; }
		public Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject reward { get; set; }
    }
}
