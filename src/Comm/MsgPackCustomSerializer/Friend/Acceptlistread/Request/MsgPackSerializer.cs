using MsgPack.Serialization;
using MsgPack.Serialization.GeneratedSerializers;

namespace Comm.MsgPackCustomSerializer.Friend.Acceptlistread.Request
{
	/// <summary>
	/// Registers the generated serializer of every type the request carries, inner types first, and returns the one for Main.
	/// </summary>
	public class MsgPackSerializer
	{
		public static MessagePackSerializer<Comm.Core.Api.Friend.Acceptlistread.Request.Main> GetSerializer()
		{
			SerializationContext serializationContext = new SerializationContext();
			serializationContext.Serializers.RegisterOverride<Comm.Core.Api.Friend.Acceptlistread.Request.Main>(new Comm_Core_Api_Friend_Acceptlistread_Request_MainSerializer(serializationContext));
			return MessagePackSerializer.Get<Comm.Core.Api.Friend.Acceptlistread.Request.Main>(serializationContext);
		}
	}
}
