/*
 * Describes one m_exchange row: ten members at indexes 0 to 9, with two nested
 * ItemEventInfoRootObject records at the end. The from and to sides share that nested type, so
 * both decode with the same layout. ed_date stays an unparsed string.
 */
using MsgPack.Serialization;

#region MExchangeObject

namespace Comm.Core.Api.GenericObjects.Master.MExchange
{
	public class MExchangeObject
	{
		[MessagePackMember(0)]
		public int exchange_id { get; set; }
		/// <summary>
		/// exchange_explanation_id and sort_no are uint, so they cannot hold negative values.
		/// Comparing them with int fields elsewhere needs a cast.
		/// </summary>
		[MessagePackMember(1)]
		public uint exchange_explanation_id { get; set; }
		[MessagePackMember(2)]
		public int exchange_category { get; set; }
		[MessagePackMember(3)]
		public int exchange_type { get; set; }
		[MessagePackMember(4)]
		public uint sort_no { get; set; }
		[MessagePackMember(5)]
		public int max_count { get; set; }
		[MessagePackMember(6)]
		public string ed_date { get; set; }
		[MessagePackMember(7)]
		public int monthly_reset_flag { get; set; }
		[MessagePackMember(8)]
		public global::Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject from { get; set; }
		[MessagePackMember(9)]
		public global::Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject to { get; set; }
	}
}

#endregion MExchangeObject
