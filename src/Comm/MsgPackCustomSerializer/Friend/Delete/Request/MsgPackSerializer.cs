using MsgPack.Serialization;
using MsgPack.Serialization.GeneratedSerializers;

namespace Comm.MsgPackCustomSerializer.Friend.Delete.Request
{
	/// <summary>
	/// Registers the generated serializer of every type the request carries, inner types first, and returns the one for Main.
	/// </summary>
	public class MsgPackSerializer
	{
		public static MessagePackSerializer<Comm.Core.Api.Friend.Delete.Request.Main> GetSerializer()
		{
			SerializationContext serializationContext = new SerializationContext();
			serializationContext.Serializers.RegisterOverride<Comm.Core.Api.Friend.Delete.Request.Main>(new Comm_Core_Api_Friend_Delete_Request_MainSerializer(serializationContext));
			return MessagePackSerializer.Get<Comm.Core.Api.Friend.Delete.Request.Main>(serializationContext);
		}
	}
}
