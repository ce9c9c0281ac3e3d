/*
 * Describes one row of the m_blog table. MsgPack binds each of its six properties to member
 * indexes 0 to 5, and the two option ids are int?, so either may come back null.
 */
using MsgPack.Serialization;

#region MBlogObject

namespace Comm.Core.Api.GenericObjects.Master.MBlog
{
	public class MBlogObject
	{
		[MessagePackMember(0)]
		public int blog_id { get; set; }
		[MessagePackMember(1)]
		public int blog_type { get; set; }
		[MessagePackMember(2)]
		public int chara_id { get; set; }
		[MessagePackMember(3)]
		public int? option_id1 { get; set; }
		[MessagePackMember(4)]
		public int? option_id2 { get; set; }
		[MessagePackMember(5)]
		public string ed_date { get; set; }
	}
}

#endregion MBlogObject
