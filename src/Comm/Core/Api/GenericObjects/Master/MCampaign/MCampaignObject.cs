/*
 * Describes one row of the m_campaign table, bound by MessagePackMember index. campaign_id and
 * campaign_target are always present as plain ints. Indexes 2 to 5 are int? and may be null, and
 * campaign_effect is kept as an unparsed string.
 */
using MsgPack.Serialization;

#region MCampaignObject

namespace Comm.Core.Api.GenericObjects.Master.MCampaign
{
	public class MCampaignObject
	{
		[MessagePackMember(0)]
		public int campaign_id { get; set; }
		[MessagePackMember(1)]
		public int campaign_target { get; set; }
		[MessagePackMember(2)]
		public int? campaign_name_id { get; set; }
		[MessagePackMember(3)]
		public int? campaign_detail_name_id { get; set; }
		[MessagePackMember(4)]
		public int? campaign_type { get; set; }
		[MessagePackMember(5)]
		public int? option_id { get; set; }
		[MessagePackMember(6)]
		public string campaign_effect { get; set; }
	}
}

#endregion MCampaignObject
