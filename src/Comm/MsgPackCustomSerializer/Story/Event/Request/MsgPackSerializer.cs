using MsgPack.Serialization;
using MsgPack.Serialization.GeneratedSerializers;

namespace Comm.MsgPackCustomSerializer.Story.Event.Request
{
	/// <summary>
	/// Registers the generated serializer of each type the request carries and returns the one for Main.
	/// </summary>
	public class MsgPackSerializer
	{
		public static MessagePackSerializer<Comm.Core.Api.Story.Event.Request.Main> GetSerializer()
		{
			SerializationContext serializationContext = new SerializationContext();
			serializationContext.Serializers.RegisterOverride<Comm.Core.Api.Story.Event.Request.Main>(new Comm_Core_Api_Story_Event_Request_MainSerializer(serializationContext));
			return MessagePackSerializer.Get<Comm.Core.Api.Story.Event.Request.Main>(serializationContext);
		}
	}
}
