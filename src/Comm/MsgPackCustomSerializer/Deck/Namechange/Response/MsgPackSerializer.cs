/*
 * Builds a MessagePack serializer for the deck name change reply on a fresh SerializationContext.
 * Generated serializers for four generic deck object types (lesson, performance, battle and
 * favorite) go in first, then the reply's Main, and finally Root. The serializer for Root is then
 * fetched from that same context. Nothing is cached, so every call repeats all the registrations.
 */
using MsgPack.Serialization;
using MsgPack.Serialization.GeneratedSerializers;

namespace Comm.MsgPackCustomSerializer.Deck.Namechange.Response
{
	/// <summary>
	/// Registers the generated serializer of every type the reply can carry, so none is built at run time, and returns the one for Root.
	/// </summary>
	public class MsgPackSerializer
	{
		public static MessagePackSerializer<Comm.Core.Api.Deck.Namechange.Response.Root> GetSerializer()
		{
			// A new context per call means serializers registered here never reach other contexts
			// or other calls.
			SerializationContext serializationContext = new SerializationContext();
			serializationContext.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UDeckLesson.UDeckLessonObject>(new Comm_Core_Api_GenericObjects_User_UDeckLesson_UDeckLessonObjectSerializer(serializationContext));
			serializationContext.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UDeckPerformance.UDeckPerformanceObject>(new Comm_Core_Api_GenericObjects_User_UDeckPerformance_UDeckPerformanceObjectSerializer(serializationContext));
			serializationContext.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UDeckBattle.UDeckBattleObject>(new Comm_Core_Api_GenericObjects_User_UDeckBattle_UDeckBattleObjectSerializer(serializationContext));
			serializationContext.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UDeckFavorite.UDeckFavoriteObject>(new Comm_Core_Api_GenericObjects_User_UDeckFavorite_UDeckFavoriteObjectSerializer(serializationContext));
			// Main and Root are registered after the deck types, keeping inner types ahead of the
			// types that hold them.
			serializationContext.Serializers.RegisterOverride<Comm.Core.Api.Deck.Namechange.Response.Main>(new Comm_Core_Api_Deck_Namechange_Response_MainSerializer(serializationContext));
			serializationContext.Serializers.RegisterOverride<Comm.Core.Api.Deck.Namechange.Response.Root>(new Comm_Core_Api_Deck_Namechange_Response_RootSerializer(serializationContext));
			return MessagePackSerializer.Get<Comm.Core.Api.Deck.Namechange.Response.Root>(serializationContext);
		}
	}
}
