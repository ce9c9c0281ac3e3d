/*
 * Wraps an over_flag int and an item_event_info array; the scout, task, title, workspot and Others
 * records above use this type for their bonus and reward fields.
 */
namespace Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot
{
    public class ItemEventInfoRootObject
    {
		public ItemEventInfoRootObject(){}
		public int over_flag { get; set; }
		public Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject[] item_event_info { get; set; }
    }
}
