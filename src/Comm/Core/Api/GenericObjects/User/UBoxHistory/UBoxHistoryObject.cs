/*
 * Holds one box history row with type, num, nullable option_id, a message and an in_date string;
 * unlike UBoxObject, it has no box_no.
 */
namespace Comm.Core.Api.GenericObjects.User.UBoxHistory
{
    public class UBoxHistoryObject
    {
		public UBoxHistoryObject(){}
		public int type { get; set; }
		public int num { get; set; }
		public int? option_id { get; set; }
		public string message { get; set; }
		public string in_date { get; set; }
    }
}
