/*
 * Describes one m_event_kamepon_sheet row, keyed by event_id, kamepon_type and kamepon_id.
 */
using MsgPack.Serialization;

#region MEventKameponSheetObject

namespace Comm.Core.Api.GenericObjects.Master.MEventKameponSheet
{
	public class MEventKameponSheetObject
	{
		[MessagePackMember(0)]
		public int event_id { get; set; }
		[MessagePackMember(1)]
		public int kamepon_type { get; set; }
		[MessagePackMember(2)]
		public int kamepon_id { get; set; }
		[MessagePackMember(3)]
		public int max_count { get; set; }
		/// <summary>
		/// reward is a nested ItemEventInfoRootObject decoded with its own layout, and it can be
		/// null if the payload sends nil.
		/// </summary>
		[MessagePackMember(4)]
		public global::Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject reward { get; set; }
	}
}

#endregion MEventKameponSheetObject
