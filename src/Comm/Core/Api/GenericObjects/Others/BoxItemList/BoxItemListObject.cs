/*
 * Describes one box entry by a long box_no, a type, a num count and a nullable option_id.
 */
namespace Comm.Core.Api.GenericObjects.Others.BoxItemList
{
    public class BoxItemListObject
    {
		public BoxItemListObject(){}
		public long box_no { get; set; }
		public int type { get; set; }
		public int num { get; set; }
		public int? option_id { get; set; }
    }
}
