/*
 * Describes one character row of the m_chara table. Its five int fields are bound to indexes 0 to
 * 4, and none of them is nullable.
 */
using MsgPack.Serialization;

#region MCharaObject

namespace Comm.Core.Api.GenericObjects.Master.MChara
{
	public class MCharaObject
	{
		[MessagePackMember(0)]
		public int chara_id { get; set; }
		[MessagePackMember(1)]
		public int chara_first_name_id { get; set; }
		[MessagePackMember(2)]
		public int chara_last_name_id { get; set; }
        [MessagePackMember(3)]
		public int team_type { get; set; }
		[MessagePackMember(4)]
		public int chara_type { get; set; }
	}
}

#endregion MCharaObject
