/*
 * Holds one weekly task with the same fields as the daily record: type, optional explanation id,
 * clear limit, transition link and reward.
 */
namespace Comm.Core.Api.GenericObjects.Master.MTaskWeekly
{
    public class MTaskWeeklyObject
    {
		public MTaskWeeklyObject(){}
		public int task_weekly_id { get; set; }
		public int? task_explanation_id { get; set; }
		public int task_type { get; set; }
		public int? max_clear_count { get; set; }
		/// <summary>
		/// A nullable long, so an unset link reads null.
		/// </summary>
		public long? transition_link { get; set; }
		public Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject reward { get; set; }
    }
}
