/*
 * Describes one m_music row: six non-nullable ints at indexes 0 to 5. music_seconds is stored as a
 * whole number.
 */
using MsgPack.Serialization;

#region MMusicObject

namespace Comm.Core.Api.GenericObjects.Master.MMusic
{
	public class MMusicObject
	{
		[MessagePackMember(0)]
		public int music_id { get; set; }
		[MessagePackMember(1)]
		public int music_name_id { get; set; }
		[MessagePackMember(2)]
		public int music_summary_id { get; set; }
		[MessagePackMember(3)]
		public int music_detail_id { get; set; }
		[MessagePackMember(4)]
		public int music_type { get; set; }
		[MessagePackMember(5)]
		public int music_seconds { get; set; }
	}
}

#endregion MMusicObject
