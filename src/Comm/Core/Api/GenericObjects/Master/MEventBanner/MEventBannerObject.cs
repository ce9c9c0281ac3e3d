/*
 * Describes one m_event_banner row, packed as five members at indexes 0 to 4.
 */
using MsgPack.Serialization;

#region MEventBannerObject

namespace Comm.Core.Api.GenericObjects.Master.MEventBanner
{
	public class MEventBannerObject
	{
		[MessagePackMember(0)]
		public int event_banner_id { get; set; }
		[MessagePackMember(1)]
		public int transition_type { get; set; }
		[MessagePackMember(2)]
		public string url { get; set; }
		/// <summary>
		/// transition_link is long? and can be null, while url and banner_url are strings.
		/// </summary>
		[MessagePackMember(3)]
		public long? transition_link { get; set; }
		[MessagePackMember(4)]
		public string banner_url { get; set; }
	}
}

#endregion MEventBannerObject
