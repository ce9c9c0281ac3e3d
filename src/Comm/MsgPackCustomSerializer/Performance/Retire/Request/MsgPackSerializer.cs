using MsgPack.Serialization;
using MsgPack.Serialization.GeneratedSerializers;

namespace Comm.MsgPackCustomSerializer.Performance.Retire.Request
{
	/// <summary>
	/// Registers the generated serializer of each type the request carries and returns the one for Main.
	/// </summary>
	public class MsgPackSerializer
	{
		public static MessagePackSerializer<Comm.Core.Api.Performance.Retire.Request.Main> GetSerializer()
		{
			SerializationContext serializationContext = new SerializationContext();
			serializationContext.Serializers.RegisterOverride<Comm.Core.Api.Performance.Retire.Request.Main>(new Comm_Core_Api_Performance_Retire_Request_MainSerializer(serializationContext));
			return MessagePackSerializer.Get<Comm.Core.Api.Performance.Retire.Request.Main>(serializationContext);
		}
	}
}
