/*
 * Describes one m_illust_album row. Two ids are nullable, and file_name is a string at index 5.
 */
using MsgPack.Serialization;

#region MIllustAlbumObject

namespace Comm.Core.Api.GenericObjects.Master.MIllustAlbum
{
	public class MIllustAlbumObject
	{
		[MessagePackMember(0)]
		public int illust_album_id { get; set; }
		[MessagePackMember(1)]
		public int tab_id { get; set; }
		/// <summary>
		/// act_id and episode_id are int?, so an album entry can decode with either or both
		/// missing.
		/// </summary>
		[MessagePackMember(2)]
		public int? act_id { get; set; }
		[MessagePackMember(3)]
		public int? episode_id { get; set; }
		[MessagePackMember(4)]
		public int illust_title_id { get; set; }
		[MessagePackMember(5)]
		public string file_name { get; set; }
	}
}

#endregion MIllustAlbumObject
