/*
 * Describes one m_etude_emotion row. Here emotion_name_id is uint rather than int, so it cannot
 * decode a negative value.
 */
using MsgPack.Serialization;

#region MEtudeEmotionObject

namespace Comm.Core.Api.GenericObjects.Master.MEtudeEmotion
{
	public class MEtudeEmotionObject
	{
		[MessagePackMember(0)]
		public int etude_emotion_id { get; set; }
		[MessagePackMember(1)]
		public int attr_type { get; set; }
		[MessagePackMember(2)]
		public uint emotion_name_id { get; set; }
	}
}

#endregion MEtudeEmotionObject
