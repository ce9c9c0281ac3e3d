using MsgPack.Serialization;
using MsgPack.Serialization.GeneratedSerializers;

namespace Comm.MsgPackCustomSerializer.Scout.Changelist.Request
{
	/// <summary>
	/// Registers the generated serializer of every type the request carries, inner types first, and returns the one for Main.
	/// </summary>
	public class MsgPackSerializer
	{
		public static MessagePackSerializer<Comm.Core.Api.Scout.Changelist.Request.Main> GetSerializer()
		{
			SerializationContext serializationContext = new SerializationContext();
			serializationContext.Serializers.RegisterOverride<Comm.Core.Api.Scout.Changelist.Request.Main>(new Comm_Core_Api_Scout_Changelist_Request_MainSerializer(serializationContext));
			return MessagePackSerializer.Get<Comm.Core.Api.Scout.Changelist.Request.Main>(serializationContext);
		}
	}
}
