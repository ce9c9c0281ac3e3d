/*
 * Describes one m_program_lesson row: twelve members at indexes 0 to 11, keyed by program_id and
 * lesson_id.
 */
using MsgPack.Serialization;

#region MProgramLessonObject

namespace Comm.Core.Api.GenericObjects.Master.MProgramLesson
{
	public class MProgramLessonObject
	{
		[MessagePackMember(0)]
		public int program_id { get; set; }
		[MessagePackMember(1)]
		public int lesson_id { get; set; }
		[MessagePackMember(2)]
		public int lesson_name_id { get; set; }
		[MessagePackMember(3)]
		public int lesson_type { get; set; }
		/// <summary>
		/// The four filename fields are typed int? despite their names, so they carry numbers or
		/// null rather than text.
		/// </summary>
		[MessagePackMember(4)]
		public int? pre_filename1 { get; set; }
		[MessagePackMember(5)]
		public int? post_filename1 { get; set; }
		[MessagePackMember(6)]
		public int? pre_filename2 { get; set; }
		[MessagePackMember(7)]
		public int? post_filename2 { get; set; }
		[MessagePackMember(8)]
		public int need_lp { get; set; }
		[MessagePackMember(9)]
		public int max_lesson_count { get; set; }
		/// <summary>
		/// op_date and ed_date are strings, so any date handling happens in the code that reads
		/// them.
		/// </summary>
		[MessagePackMember(10)]
		public string op_date { get; set; }
		[MessagePackMember(11)]
		public string ed_date { get; set; }
	}
}

#endregion MProgramLessonObject
