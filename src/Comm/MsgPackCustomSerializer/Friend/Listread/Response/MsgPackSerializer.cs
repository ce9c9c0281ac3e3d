using MsgPack.Serialization;
using MsgPack.Serialization.GeneratedSerializers;

namespace Comm.MsgPackCustomSerializer.Friend.Listread.Response
{
	/// <summary>
	/// Registers the generated serializer of every type the reply can carry, inner types first, and returns the one for Root.
	/// </summary>
	public class MsgPackSerializer
	{
		public static MessagePackSerializer<Comm.Core.Api.Friend.Listread.Response.Root> GetSerializer()
		{
			SerializationContext serializationContext = new SerializationContext();
			serializationContext.Serializers.RegisterOverride<Comm.Core.Api.Friend.Listread.Response.Root>(new Comm_Core_Api_Friend_Listread_Response_RootSerializer(serializationContext));
			return MessagePackSerializer.Get<Comm.Core.Api.Friend.Listread.Response.Root>(serializationContext);
		}
	}
}
