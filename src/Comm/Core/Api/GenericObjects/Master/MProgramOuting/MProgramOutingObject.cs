/*
 * Describes one m_program_outing row: eight members at indexes 0 to 7, keyed by program_id and
 * outing_id.
 */
using MsgPack.Serialization;

#region MProgramOutingObject

namespace Comm.Core.Api.GenericObjects.Master.MProgramOuting
{
	public class MProgramOutingObject
	{
		[MessagePackMember(0)]
		public int program_id { get; set; }
		[MessagePackMember(1)]
		public int outing_id { get; set; }
		[MessagePackMember(2)]
		public int outing_name_id { get; set; }
		[MessagePackMember(3)]
		public int outing_type { get; set; }
		[MessagePackMember(4)]
		public int team_type { get; set; }
		[MessagePackMember(5)]
		public int card_id { get; set; }
		[MessagePackMember(6)]
		public int max_outing_level { get; set; }
		/// <summary>
		/// add_outing_level is the only nullable field, so a row may decode without it while
		/// max_outing_level is always present.
		/// </summary>
		[MessagePackMember(7)]
		public int? add_outing_level { get; set; }
	}
}

#endregion MProgramOutingObject
