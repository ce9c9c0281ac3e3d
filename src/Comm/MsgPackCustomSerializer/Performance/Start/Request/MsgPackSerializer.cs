/*
 * Returns the serializer for the performance-start request. Unlike most requests, Main here
 * carries a nested user deck performance object. That object's generated serializer is therefore
 * registered first, followed by the one for Main.
 */
using MsgPack.Serialization;
using MsgPack.Serialization.GeneratedSerializers;

namespace Comm.MsgPackCustomSerializer.Performance.Start.Request
{
	/// <summary>
	/// Registers the generated serializer of each type the request carries and returns the one for Main.
	/// </summary>
	public class MsgPackSerializer
	{
		public static MessagePackSerializer<Comm.Core.Api.Performance.Start.Request.Main> GetSerializer()
		{
			SerializationContext serializationContext = new SerializationContext();
			// UDeckPerformanceObject is registered before Main so that it follows the rule of
			// inner types first.
			serializationContext.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UDeckPerformance.UDeckPerformanceObject>(new Comm_Core_Api_GenericObjects_User_UDeckPerformance_UDeckPerformanceObjectSerializer(serializationContext));
			serializationContext.Serializers.RegisterOverride<Comm.Core.Api.Performance.Start.Request.Main>(new Comm_Core_Api_Performance_Start_Request_MainSerializer(serializationContext));
			// Get returns the MainSerializer instance registered in this same context.
			return MessagePackSerializer.Get<Comm.Core.Api.Performance.Start.Request.Main>(serializationContext);
		}
	}
}
