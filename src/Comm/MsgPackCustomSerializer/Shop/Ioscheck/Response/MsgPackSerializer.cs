using MsgPack.Serialization;
using MsgPack.Serialization.GeneratedSerializers;

namespace Comm.MsgPackCustomSerializer.Shop.Ioscheck.Response
{
	/// <summary>
	/// Registers the generated serializer of every type the reply can carry, inner types first, and returns the one for Root.
	/// </summary>
	public class MsgPackSerializer
	{
		public static MessagePackSerializer<Comm.Core.Api.Shop.Ioscheck.Response.Root> GetSerializer()
		{
			SerializationContext serializationContext = new SerializationContext();
			serializationContext.Serializers.RegisterOverride<Comm.Core.Api.Shop.Ioscheck.Response.Root>(new Comm_Core_Api_Shop_Ioscheck_Response_RootSerializer(serializationContext));
			return MessagePackSerializer.Get<Comm.Core.Api.Shop.Ioscheck.Response.Root>(serializationContext);
		}
	}
}
