/*
 * Describes rows of the m_program_lesson_spot table. Each row carries an array of
 * PartnerIdsObject, declared in a child namespace of the same file, so one row decodes a nested
 * list. The outer type binds indexes 0 to 5. The inner type binds 0 to 2 with its own numbering,
 * since member indexes are scoped per type.
 */
using MsgPack.Serialization;

#region MProgramLessonSpotObject

namespace Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot
{
	public class MProgramLessonSpotObject
	{
		[MessagePackMember(0)]
		public int program_id { get; set; }
		[MessagePackMember(1)]
		public int lesson_id { get; set; }
		[MessagePackMember(2)]
		public int spot_id { get; set; }
		[MessagePackMember(3)]
		public int team_name_id { get; set; }
		[MessagePackMember(4)]
		public int tmp_team_type { get; set; }
		/// <summary>
		/// partner_ids may be null or empty. Each element decodes independently with the
		/// PartnerIdsObject layout.
		/// </summary>
		[MessagePackMember(5)]
		public global::Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot.PartnerIds.PartnerIdsObject[] partner_ids { get; set; }
    }
}

#endregion MProgramLessonSpotObject

#region PartnerIdsObject

namespace Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot.PartnerIds
{
	/// <summary>
	/// Holds one partner element. Its indexes start again at 0 because each type has its own member
	/// numbering.
	/// </summary>
	public class PartnerIdsObject
	{
		[MessagePackMember(0)]
		public int pre_filename { get; set; }
		[MessagePackMember(1)]
		public int post_filename { get; set; }
		/// <summary>
		/// position_no is int? and can be null, unlike the two filename ints before it.
		/// </summary>
		[MessagePackMember(2)]
		public int? position_no { get; set; }
	}
}

#endregion PartnerIdsObject
