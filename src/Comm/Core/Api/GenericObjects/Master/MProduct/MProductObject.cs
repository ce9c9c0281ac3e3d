/*
 * Describes one m_product row. product_id, price and sale_explanation_id are uint, so negative
 * values cannot decode into them. sort_no, target_product_id and sale_explanation_id are nullable.
 */
using MsgPack.Serialization;

#region MProductObject

namespace Comm.Core.Api.GenericObjects.Master.MProduct
{
	public class MProductObject
	{
		/// <summary>
		/// product_id is uint, the same type as MProductBonusObject.product_id, so the two tables
		/// compare ids without a cast.
		/// </summary>
		[MessagePackMember(0)]
		public uint product_id { get; set; }
		[MessagePackMember(1)]
		public int product_name_id { get; set; }
		[MessagePackMember(2)]
		public string platform_product_id { get; set; }
		[MessagePackMember(3)]
		public string icon_file_name { get; set; }
		[MessagePackMember(4)]
		public uint price { get; set; }
		[MessagePackMember(5)]
		public int num { get; set; }
		[MessagePackMember(6)]
		public int? sort_no { get; set; }
		[MessagePackMember(7)]
		public int? target_product_id { get; set; }
		[MessagePackMember(8)]
		public uint? sale_explanation_id { get; set; }
		[MessagePackMember(9)]
		public int max_count { get; set; }
	}
}

#endregion MProductObject
