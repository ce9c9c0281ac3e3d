/*
 * Describes one m_option_background row. It holds two string names, an int get_type and an int?
 * option_id1 that may be null.
 */
using MsgPack.Serialization;

#region MOptionBackgroundObject

namespace Comm.Core.Api.GenericObjects.Master.MOptionBackground
{
	public class MOptionBackgroundObject
	{
		[MessagePackMember(0)]
		public int option_background_id { get; set; }
		[MessagePackMember(1)]
		public int prefab_id { get; set; }
		[MessagePackMember(2)]
		public string queue_sheet_name { get; set; }
		[MessagePackMember(3)]
		public string voice_name { get; set; }
		[MessagePackMember(4)]
		public int get_type { get; set; }
		[MessagePackMember(5)]
		public int? option_id1 { get; set; }
	}
}

#endregion MOptionBackgroundObject
