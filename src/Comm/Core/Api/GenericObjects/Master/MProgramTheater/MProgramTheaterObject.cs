/*
 * Holds one program-and-theater record as settable fields: ids for the synopsis title and body,
 * three cast arrays, and the ticket item and count consumed; unset ints read as 0 and unset arrays
 * as null.
 */
namespace Comm.Core.Api.GenericObjects.Master.MProgramTheater
{
    public class MProgramTheaterObject
    {
		public MProgramTheaterObject(){}
		public int program_id { get; set; }
		public int theater_id { get; set; }
		public int synopsis_title_id { get; set; }
		public int synopsis_body_id { get; set; }
		public int[] cast_types { get; set; }
		/// <summary>
		/// Nothing here keeps cast_types, cast_detail_ids and cast_formal_card_ids the same length.
		/// </summary>
		public Comm.Core.Api.GenericObjects.Master.MProgramTheater.CastDetailIds.CastDetailIdsObject[] cast_detail_ids { get; set; }
		public Comm.Core.Api.GenericObjects.Master.MProgramTheater.CastFormalCardIds.CastFormalCardIdsObject[] cast_formal_card_ids { get; set; }
		public int ticket_item_id { get; set; }
		public int ticket_consume_num { get; set; }
    }
}
