/*
 * Describes one m_product_bonus row. It uses uint for product_id and product_bonus_id, and int for
 * the name id and max_bonus_count.
 */
using MsgPack.Serialization;

#region MProductBonusObject

namespace Comm.Core.Api.GenericObjects.Master.MProductBonus
{
	public class MProductBonusObject
	{
		[MessagePackMember(0)]
		public uint product_id { get; set; }
		[MessagePackMember(1)]
		public uint product_bonus_id { get; set; }
		[MessagePackMember(2)]
		public int product_bonus_name_id { get; set; }
		[MessagePackMember(3)]
		public int max_bonus_count { get; set; }
	}
}

#endregion MProductBonusObject
