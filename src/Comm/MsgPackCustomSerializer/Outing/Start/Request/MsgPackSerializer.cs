/*
 * Builds the MessagePack serializer for the outing start request: generated serializers for the
 * deck performance object and for Main go into a fresh context, which then supplies Main's
 * serializer.
 */
using MsgPack.Serialization;
using MsgPack.Serialization.GeneratedSerializers;

namespace Comm.MsgPackCustomSerializer.Outing.Start.Request
{
	/// <summary>
	/// Registers the generated serializer of each type the request carries and returns the one for Main.
	/// </summary>
	public class MsgPackSerializer
	{
		public static MessagePackSerializer<Comm.Core.Api.Outing.Start.Request.Main> GetSerializer()
		{
			// Each call makes its own context, so these overrides never reach other contexts.
			SerializationContext serializationContext = new SerializationContext();
			// The inner type is registered ahead of Main.
			serializationContext.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UDeckPerformance.UDeckPerformanceObject>(new Comm_Core_Api_GenericObjects_User_UDeckPerformance_UDeckPerformanceObjectSerializer(serializationContext));
			serializationContext.Serializers.RegisterOverride<Comm.Core.Api.Outing.Start.Request.Main>(new Comm_Core_Api_Outing_Start_Request_MainSerializer(serializationContext));
			return MessagePackSerializer.Get<Comm.Core.Api.Outing.Start.Request.Main>(serializationContext);
		}
	}
}
