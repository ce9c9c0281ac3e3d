using MsgPack.Serialization;
using MsgPack.Serialization.GeneratedSerializers;

namespace Comm.MsgPackCustomSerializer.Theater.Start.Request
{
	/// <summary>
	/// Registers the generated serializer of each type the request carries and returns the one for Main.
	/// </summary>
	public class MsgPackSerializer
	{
		public static MessagePackSerializer<Comm.Core.Api.Theater.Start.Request.Main> GetSerializer()
		{
			SerializationContext serializationContext = new SerializationContext();
			serializationContext.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UDeckTheater.UDeckTheaterObject>(new Comm_Core_Api_GenericObjects_User_UDeckTheater_UDeckTheaterObjectSerializer(serializationContext));
			serializationContext.Serializers.RegisterOverride<Comm.Core.Api.Theater.Start.Request.Main>(new Comm_Core_Api_Theater_Start_Request_MainSerializer(serializationContext));
			return MessagePackSerializer.Get<Comm.Core.Api.Theater.Start.Request.Main>(serializationContext);
		}
	}
}
