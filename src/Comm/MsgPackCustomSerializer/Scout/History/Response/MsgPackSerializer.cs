using MsgPack.Serialization;
using MsgPack.Serialization.GeneratedSerializers;

namespace Comm.MsgPackCustomSerializer.Scout.History.Response
{
	/// <summary>
	/// Registers the generated serializer of every type the reply can carry, inner types first, and returns the one for Root.
	/// </summary>
	public class MsgPackSerializer
	{
		public static MessagePackSerializer<Comm.Core.Api.Scout.History.Response.Root> GetSerializer()
		{
			SerializationContext serializationContext = new SerializationContext();
			serializationContext.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UScoutHistory.UScoutHistoryObject>(new Comm_Core_Api_GenericObjects_User_UScoutHistory_UScoutHistoryObjectSerializer(serializationContext));
			serializationContext.Serializers.RegisterOverride<Comm.Core.Api.Scout.History.Response.Main>(new Comm_Core_Api_Scout_History_Response_MainSerializer(serializationContext));
			serializationContext.Serializers.RegisterOverride<Comm.Core.Api.Scout.History.Response.Root>(new Comm_Core_Api_Scout_History_Response_RootSerializer(serializationContext));
			return MessagePackSerializer.Get<Comm.Core.Api.Scout.History.Response.Root>(serializationContext);
		}
	}
}
