using MsgPack.Serialization;
using MsgPack.Serialization.GeneratedSerializers;

namespace Comm.MsgPackCustomSerializer.Story.Campbackstage.Request
{
	/// <summary>
	/// Registers the generated serializer of each type the request carries and returns the one for Main.
	/// </summary>
	public class MsgPackSerializer
	{
		public static MessagePackSerializer<Comm.Core.Api.Story.Campbackstage.Request.Main> GetSerializer()
		{
			SerializationContext serializationContext = new SerializationContext();
			serializationContext.Serializers.RegisterOverride<Comm.Core.Api.Story.Campbackstage.Request.Main>(new Comm_Core_Api_Story_Campbackstage_Request_MainSerializer(serializationContext));
			return MessagePackSerializer.Get<Comm.Core.Api.Story.Campbackstage.Request.Main>(serializationContext);
		}
	}
}
