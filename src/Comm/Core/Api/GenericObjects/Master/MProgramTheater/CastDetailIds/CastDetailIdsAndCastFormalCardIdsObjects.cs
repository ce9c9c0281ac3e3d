/*
 * Declares two small records in sibling namespaces under MProgramTheater, each with two int
 * members bound to indexes 0 and 1. CastDetailIdsObject pairs a title id with a body id, and
 * CastFormalCardIdsObject pairs a card_id with a position.
 */
using MsgPack.Serialization;

#region CastDetailIdsObject

namespace Comm.Core.Api.GenericObjects.Master.MProgramTheater.CastDetailIds
{
	public class CastDetailIdsObject
	{
		[MessagePackMember(0)]
		public int cast_detail_title { get; set; }
		[MessagePackMember(1)]
		public int cast_detail_body { get; set; }
	}
}

#endregion CastDetailIdsObject

#region CastFormalCardIdsObject

namespace Comm.Core.Api.GenericObjects.Master.MProgramTheater.CastFormalCardIds
{
	public class CastFormalCardIdsObject
	{
		[MessagePackMember(0)]
		public int card_id { get; set; }
		/// <summary>
		/// position is a plain int, so every formal card entry decodes with a position value.
		/// </summary>
		[MessagePackMember(1)]
		public int position { get; set; }
	}
}

#endregion CastFormalCardIdsObject
