/*
 * Describes one m_player_rank row. exp is long, while the rank and limits are int.
 */
using MsgPack.Serialization;

#region MPlayerRankObject

namespace Comm.Core.Api.GenericObjects.Master.MPlayerRank
{
	public class MPlayerRankObject
	{
		[MessagePackMember(0)]
		public int player_rank { get; set; }
		[MessagePackMember(1)]
		public int lp_max { get; set; }
		[MessagePackMember(2)]
		public int friend_max { get; set; }
		[MessagePackMember(3)]
		public long exp { get; set; }
	}
}

#endregion MPlayerRankObject
