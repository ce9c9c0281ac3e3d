using MsgPack.Serialization;
using MsgPack.Serialization.GeneratedSerializers;

namespace Comm.MsgPackCustomSerializer.Work.Start.Response
{
	/// <summary>
	/// Registers the generated serializer of every type the reply can carry, so none is built at run time, and returns the one for Root.
	/// </summary>
	public class MsgPackSerializer
	{
		public static MessagePackSerializer<Comm.Core.Api.Work.Start.Response.Root> GetSerializer()
		{
			SerializationContext serializationContext = new SerializationContext();
			serializationContext.Serializers.RegisterOverride<Comm.Core.Api.Work.Start.Response.Main>(new Comm_Core_Api_Work_Start_Response_MainSerializer(serializationContext));
			serializationContext.Serializers.RegisterOverride<Comm.Core.Api.Work.Start.Response.Root>(new Comm_Core_Api_Work_Start_Response_RootSerializer(serializationContext));
			return MessagePackSerializer.Get<Comm.Core.Api.Work.Start.Response.Root>(serializationContext);
		}
	}
}
