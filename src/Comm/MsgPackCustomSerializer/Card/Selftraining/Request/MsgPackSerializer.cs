using MsgPack.Serialization;
using MsgPack.Serialization.GeneratedSerializers;

namespace Comm.MsgPackCustomSerializer.Card.Selftraining.Request
{
	/// <summary>
	/// Registers the generated serializer of every type the request carries, inner types first, and returns the one for Main.
	/// </summary>
	public class MsgPackSerializer
	{
		public static MessagePackSerializer<Comm.Core.Api.Card.Selftraining.Request.Main> GetSerializer()
		{
			SerializationContext serializationContext = new SerializationContext();
			serializationContext.Serializers.RegisterOverride<Comm.Core.Api.Card.Selftraining.Request.MaterialCardMaterialList.MaterialCardMaterialListObject>(new Comm_Core_Api_Card_Selftraining_Request_MaterialCardMaterialList_MaterialCardMaterialListObjectSerializer(serializationContext));
			serializationContext.Serializers.RegisterOverride<Comm.Core.Api.Card.Selftraining.Request.Main>(new Comm_Core_Api_Card_Selftraining_Request_MainSerializer(serializationContext));
			return MessagePackSerializer.Get<Comm.Core.Api.Card.Selftraining.Request.Main>(serializationContext);
		}
	}
}
