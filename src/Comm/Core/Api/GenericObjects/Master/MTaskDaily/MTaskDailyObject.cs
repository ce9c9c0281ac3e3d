/*
 * Holds one daily task with its type, an optional explanation id, clear limit and transition link,
 * and a reward in the shared item-event type.
 */
namespace Comm.Core.Api.GenericObjects.Master.MTaskDaily
{
    public class MTaskDailyObject
    {
		public MTaskDailyObject(){}
		public int task_daily_id { get; set; }
		public int? task_explanation_id { get; set; }
		public int task_type { get; set; }
		public int? max_clear_count { get; set; }
		/// <summary>
		/// transition_link is a nullable long, so it reads null when unset and can hold values past
		/// the int range.
		/// </summary>
		public long? transition_link { get; set; }
		public Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject reward { get; set; }
    }
}
