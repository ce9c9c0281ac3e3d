using MsgPack.Serialization;
using MsgPack.Serialization.GeneratedSerializers;

namespace Comm.MsgPackCustomSerializer.Program.Select.Request
{
	/// <summary>
	/// Registers the generated serializer of each type the request carries and returns the one for Main.
	/// </summary>
	public class MsgPackSerializer
	{
		public static MessagePackSerializer<Comm.Core.Api.Program.Select.Request.Main> GetSerializer()
		{
			SerializationContext serializationContext = new SerializationContext();
			serializationContext.Serializers.RegisterOverride<Comm.Core.Api.Program.Select.Request.Main>(new Comm_Core_Api_Program_Select_Request_MainSerializer(serializationContext));
			return MessagePackSerializer.Get<Comm.Core.Api.Program.Select.Request.Main>(serializationContext);
		}
	}
}
