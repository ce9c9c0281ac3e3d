/*
 * Holds the term data for limited tasks; every field is nullable, so any of them can be absent.
 */
namespace Comm.Core.Api.GenericObjects.Master.MTaskLimitedTerm
{
    public class MTaskLimitedTermObject
    {
		public MTaskLimitedTermObject(){}
		public int? event_id { get; set; }
		public int? pre_filename { get; set; }
		public int? post_filename { get; set; }
		public int? task_serif_id { get; set; }
		/// <summary>
		/// ed_date is a raw string with no parsing here.
		/// </summary>
		public string ed_date { get; set; }
    }
}
