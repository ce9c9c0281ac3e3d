/*
 * Holds one rookie task; unlike the daily and weekly records, its explanation id is a plain int
 * that reads 0 when unset.
 */
namespace Comm.Core.Api.GenericObjects.Master.MTaskRookie
{
    public class MTaskRookieObject
    {
		public MTaskRookieObject(){}
		public int task_rookie_id { get; set; }
		public int task_rookie_explanation_id { get; set; }
		public int task_rookie_type { get; set; }
		public int? max_clear_count { get; set; }
		public long? transition_link { get; set; }
		/// <summary>
		/// reward uses the shared item-event type and reads null when unset.
		/// </summary>
		public Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject reward { get; set; }
    }
}
