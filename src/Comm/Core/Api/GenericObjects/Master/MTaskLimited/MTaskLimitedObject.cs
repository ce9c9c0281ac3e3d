/*
 * Holds one limited task like the daily record, plus a non-nullable option_id that reads 0 when
 * unset, with a reward in the shared item-event type.
 */
namespace Comm.Core.Api.GenericObjects.Master.MTaskLimited
{
    public class MTaskLimitedObject
    {
		public MTaskLimitedObject(){}
		public int task_limited_id { get; set; }
		public int? task_explanation_id { get; set; }
		public int task_type { get; set; }
		public int option_id { get; set; }
		/// <summary>
		/// max_clear_count is nullable, so an unset limit reads null rather than 0.
		/// </summary>
		public int? max_clear_count { get; set; }
		public long? transition_link { get; set; }
		public Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject reward { get; set; }
    }
}
