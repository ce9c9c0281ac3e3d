/*
 * Describes one m_chara_profile row: four non-nullable ints at indexes 0 to 3. The same section_id
 * and profile_id field names also appear on MCardObject.
 */
using MsgPack.Serialization;

#region MCharaProfileObject

namespace Comm.Core.Api.GenericObjects.Master.MCharaProfile
{
	public class MCharaProfileObject
	{
		[MessagePackMember(0)]
		public int chara_id { get; set; }
		[MessagePackMember(1)]
		public int section_id { get; set; }
		[MessagePackMember(2)]
		public int profile_id { get; set; }
		[MessagePackMember(3)]
		public int profile_text_id { get; set; }
	}
}

#endregion MCharaProfileObject
