/*
 * Describes one m_program_performance row. Its layout matches MProgramOutingObject field for
 * field, with performance in place of outing.
 */
using MsgPack.Serialization;

#region MProgramPerformanceObject

namespace Comm.Core.Api.GenericObjects.Master.MProgramPerformance
{
	public class MProgramPerformanceObject
	{
		[MessagePackMember(0)]
		public int program_id { get; set; }
		[MessagePackMember(1)]
		public int performance_id { get; set; }
		[MessagePackMember(2)]
		public int performance_name_id { get; set; }
		[MessagePackMember(3)]
		public int performance_type { get; set; }
		[MessagePackMember(4)]
		public int team_type { get; set; }
		[MessagePackMember(5)]
		public int card_id { get; set; }
		[MessagePackMember(6)]
		public int max_performance_level { get; set; }
		/// <summary>
		/// add_performance_level is int? and may be null. Every other field is a plain int.
		/// </summary>
		[MessagePackMember(7)]
		public int? add_performance_level { get; set; }
	}
}

#endregion MProgramPerformanceObject
