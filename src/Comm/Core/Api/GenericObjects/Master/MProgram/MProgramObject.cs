/*
 * Describes one m_program row: eight non-nullable members at indexes 0 to 7.
 */
using MsgPack.Serialization;

#region MProgramObject

namespace Comm.Core.Api.GenericObjects.Master.MProgram
{
	public class MProgramObject
	{
		[MessagePackMember(0)]
		public int program_id { get; set; }
		[MessagePackMember(1)]
		public int program_name_id { get; set; }
		[MessagePackMember(2)]
		public int team_type { get; set; }
		[MessagePackMember(3)]
		public int program_type { get; set; }
		/// <summary>
		/// week_bit is the only unsigned field in this row.
		/// </summary>
		[MessagePackMember(4)]
		public uint week_bit { get; set; }
		[MessagePackMember(5)]
		public int program_open_rank { get; set; }
		[MessagePackMember(6)]
		public int show_flag { get; set; }
		[MessagePackMember(7)]
		public int section_id { get; set; }
	}
}

#endregion MProgramObject
