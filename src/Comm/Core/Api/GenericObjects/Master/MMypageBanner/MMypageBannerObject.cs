/*
 * Describes one m_mypage_banner row. It matches the event banner layout except for an extra
 * display_type at index 1, which shifts later indexes by one.
 */
using MsgPack.Serialization;

#region MMypageBannerObject

namespace Comm.Core.Api.GenericObjects.Master.MMypageBanner
{
	public class MMypageBannerObject
	{
		[MessagePackMember(0)]
		public int banner_id { get; set; }
		[MessagePackMember(1)]
		public int display_type { get; set; }
		[MessagePackMember(2)]
		public int transition_type { get; set; }
		[MessagePackMember(3)]
		public string url { get; set; }
		[MessagePackMember(4)]
		public long? transition_link { get; set; }
		[MessagePackMember(5)]
		public string banner_url { get; set; }
	}
}

#endregion MMypageBannerObject
