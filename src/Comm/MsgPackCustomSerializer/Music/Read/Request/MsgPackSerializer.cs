using MsgPack.Serialization;
using MsgPack.Serialization.GeneratedSerializers;

namespace Comm.MsgPackCustomSerializer.Music.Read.Request
{
	/// <summary>
	/// Registers the generated serializer of each type the request carries and returns the one for Main.
	/// </summary>
	public class MsgPackSerializer
	{
		public static MessagePackSerializer<Comm.Core.Api.Music.Read.Request.Main> GetSerializer()
		{
			SerializationContext serializationContext = new SerializationContext();
			serializationContext.Serializers.RegisterOverride<Comm.Core.Api.Music.Read.Request.Main>(new Comm_Core_Api_Music_Read_Request_MainSerializer(serializationContext));
			return MessagePackSerializer.Get<Comm.Core.Api.Music.Read.Request.Main>(serializationContext);
		}
	}
}
