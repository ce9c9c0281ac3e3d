/*
 * Describes one m_program_lesson_mission row keyed by program_id, lesson_id and mission_id.
 * mission_option arrives as an unparsed string.
 */
using MsgPack.Serialization;

#region MProgramLessonMissionObject

namespace Comm.Core.Api.GenericObjects.Master.MProgramLessonMission
{
	public class MProgramLessonMissionObject
	{
		[MessagePackMember(0)]
		public int program_id { get; set; }
		[MessagePackMember(1)]
		public int lesson_id { get; set; }
		[MessagePackMember(2)]
		public int mission_id { get; set; }
		[MessagePackMember(3)]
		public int mission_type { get; set; }
		[MessagePackMember(4)]
		public string mission_option { get; set; }
	}
}

#endregion MProgramLessonMissionObject
