/*
 * Holds two int flags. MasterObject carries a single instance of this type in m_emergency_flag
 * rather than an array of rows.
 */
using MsgPack.Serialization;

#region MEmergencyFlagObject

namespace Comm.Core.Api.GenericObjects.Master.MEmergencyFlag
{
	public class MEmergencyFlagObject
	{
		[MessagePackMember(0)]
		public int error_send_flag { get; set; }
		[MessagePackMember(1)]
		public int shop_close_flag { get; set; }
	}
}

#endregion MEmergencyFlagObject
