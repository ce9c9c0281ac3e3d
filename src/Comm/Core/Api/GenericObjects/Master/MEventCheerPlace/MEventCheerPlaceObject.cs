/*
 * Describes one m_event_cheer_place row, holding ids, a title id and two string serif fields at
 * indexes 0 to 8.
 */
using MsgPack.Serialization;

#region MEventCheerPlaceObject

namespace Comm.Core.Api.GenericObjects.Master.MEventCheerPlace
{
	public class MEventCheerPlaceObject
	{
		[MessagePackMember(0)]
		public int event_id { get; set; }
		[MessagePackMember(1)]
		public int chara_id { get; set; }
        [MessagePackMember(2)]
        public int card_id1 { get; set; }
        [MessagePackMember(3)]
		public int card_id2 { get; set; }
        [MessagePackMember(4)]
        public int card_id3 { get; set; }
        [MessagePackMember(5)]
		public int title_id { get; set; }
		[MessagePackMember(6)]
		public string cheer_serif { get; set; }
		/// <summary>
		/// card_id_thanks is the only nullable card id here, while card_id1 to card_id3 are plain
		/// int. A row can therefore lack the thanks card while always having three cards.
		/// </summary>
		[MessagePackMember(7)]
		public int? card_id_thanks { get; set; }
		[MessagePackMember(8)]
		public string thanks_serif { get; set; }
	}
}

#endregion MEventCheerPlaceObject
