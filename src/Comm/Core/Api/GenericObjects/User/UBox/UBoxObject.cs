/*
 * Holds one box entry: type, num, nullable option_id, a long box_no, a message, a new_flag, and
 * limit and in dates kept as strings.
 */
namespace Comm.Core.Api.GenericObjects.User.UBox
{
    public class UBoxObject
    {
		public UBoxObject(){}
		public int type { get; set; }
		public int num { get; set; }
		public int? option_id { get; set; }
		public long box_no { get; set; }
		public string limit_date { get; set; }
		public string message { get; set; }
		public int new_flag { get; set; }
		public string in_date { get; set; }
    }
}
