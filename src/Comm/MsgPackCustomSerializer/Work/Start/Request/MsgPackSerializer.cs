using MsgPack.Serialization;
using MsgPack.Serialization.GeneratedSerializers;

namespace Comm.MsgPackCustomSerializer.Work.Start.Request
{
	/// <summary>
	/// Registers the generated serializer of each type the request carries and returns the one for Main.
	/// </summary>
	public class MsgPackSerializer
	{
		public static MessagePackSerializer<Comm.Core.Api.Work.Start.Request.Main> GetSerializer()
		{
			SerializationContext serializationContext = new SerializationContext();
			serializationContext.Serializers.RegisterOverride<Comm.Core.Api.Work.Start.Request.Main>(new Comm_Core_Api_Work_Start_Request_MainSerializer(serializationContext));
			return MessagePackSerializer.Get<Comm.Core.Api.Work.Start.Request.Main>(serializationContext);
		}
	}
}
