using MsgPack.Serialization;
using MsgPack.Serialization.GeneratedSerializers;

namespace Comm.MsgPackCustomSerializer.Friend.Acceptlistread.Response
{
	/// <summary>
	/// Registers the generated serializer of every type the reply can carry, inner types first, and returns the one for Root.
	/// </summary>
	public class MsgPackSerializer
	{
		public static MessagePackSerializer<Comm.Core.Api.Friend.Acceptlistread.Response.Root> GetSerializer()
		{
			SerializationContext serializationContext = new SerializationContext();
			serializationContext.Serializers.RegisterOverride<Comm.Core.Api.Friend.Acceptlistread.Response.Root>(new Comm_Core_Api_Friend_Acceptlistread_Response_RootSerializer(serializationContext));
			return MessagePackSerializer.Get<Comm.Core.Api.Friend.Acceptlistread.Response.Root>(serializationContext);
		}
	}
}
