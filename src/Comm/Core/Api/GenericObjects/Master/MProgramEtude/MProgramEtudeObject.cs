/*
 * Describes one m_program_etude row, keyed by program_id and etude_id. Two serif ids are nullable,
 * and one member is a string array.
 */
using MsgPack.Serialization;

#region MProgramEtudeObject

namespace Comm.Core.Api.GenericObjects.Master.MProgramEtude
{
	public class MProgramEtudeObject
	{
		[MessagePackMember(0)]
		public int program_id { get; set; }
		[MessagePackMember(1)]
		public int etude_id { get; set; }
		[MessagePackMember(2)]
		public int etude_name_id { get; set; }
		[MessagePackMember(3)]
		public string boss_resource_string { get; set; }
		/// <summary>
		/// sdchara_resource_list is the only array member here. It decodes as a MessagePack array
		/// of strings and may be null or empty.
		/// </summary>
		[MessagePackMember(4)]
		public string[] sdchara_resource_list { get; set; }
		[MessagePackMember(5)]
		public int max_etude_level { get; set; }
		[MessagePackMember(6)]
		public int? appearance_serif_id { get; set; }
		[MessagePackMember(7)]
		public int? defeat_serif_id { get; set; }
	}
}

#endregion MProgramEtudeObject
