/*
 * Holds one voice line for a chara_id inside a voice package, with its serif text, priority and
 * open and end date strings.
 */
namespace Comm.Core.Api.GenericObjects.Master.MVoice
{
    public class MVoiceObject
    {
		public MVoiceObject(){}
		public int voice_id { get; set; }
		public int voice_package_id { get; set; }
		public int chara_id { get; set; }
		/// <summary>
		/// time_period_type is nullable, so an unset value reads null rather than 0.
		/// </summary>
		public int? time_period_type { get; set; }
		public int queue_name { get; set; }
		public string serif { get; set; }
		public int priority { get; set; }
		public string op_date { get; set; }
		public string ed_date { get; set; }
    }
}
