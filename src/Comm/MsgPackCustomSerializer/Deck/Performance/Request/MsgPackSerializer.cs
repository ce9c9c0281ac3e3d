/*
 * Builds a MessagePack serializer for the performance deck request on a fresh context. The
 * generated serializer for its deck object type is registered, then Main's, and the serializer for
 * Main is fetched from that context.
 */
using MsgPack.Serialization;
using MsgPack.Serialization.GeneratedSerializers;

namespace Comm.MsgPackCustomSerializer.Deck.Performance.Request
{
	/// <summary>
	/// Registers the generated serializer of each type the request carries and returns the one for Main.
	/// </summary>
	public class MsgPackSerializer
	{
		public static MessagePackSerializer<Comm.Core.Api.Deck.Performance.Request.Main> GetSerializer()
		{
			SerializationContext serializationContext = new SerializationContext();
			// The deck object type comes first, so it is already in the context when Main's
			// serializer is built.
			serializationContext.Serializers.RegisterOverride<Comm.Core.Api.Deck.Performance.Request.DeckPerformance.DeckPerformanceObject>(new Comm_Core_Api_Deck_Performance_Request_DeckPerformance_DeckPerformanceObjectSerializer(serializationContext));
			serializationContext.Serializers.RegisterOverride<Comm.Core.Api.Deck.Performance.Request.Main>(new Comm_Core_Api_Deck_Performance_Request_MainSerializer(serializationContext));
			return MessagePackSerializer.Get<Comm.Core.Api.Deck.Performance.Request.Main>(serializationContext);
		}
	}
}
