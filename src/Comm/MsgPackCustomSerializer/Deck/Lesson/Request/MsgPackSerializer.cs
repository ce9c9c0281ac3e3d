using MsgPack.Serialization;
using MsgPack.Serialization.GeneratedSerializers;

namespace Comm.MsgPackCustomSerializer.Deck.Lesson.Request
{
	/// <summary>
	/// Registers the generated serializer of each type the request carries and returns the one for Main.
	/// </summary>
	public class MsgPackSerializer
	{
		public static MessagePackSerializer<Comm.Core.Api.Deck.Lesson.Request.Main> GetSerializer()
		{
			SerializationContext serializationContext = new SerializationContext();
			serializationContext.Serializers.RegisterOverride<Comm.Core.Api.Deck.Lesson.Request.DeckLesson.DeckLessonObject>(new Comm_Core_Api_Deck_Lesson_Request_DeckLesson_DeckLessonObjectSerializer(serializationContext));
			serializationContext.Serializers.RegisterOverride<Comm.Core.Api.Deck.Lesson.Request.Main>(new Comm_Core_Api_Deck_Lesson_Request_MainSerializer(serializationContext));
			return MessagePackSerializer.Get<Comm.Core.Api.Deck.Lesson.Request.Main>(serializationContext);
		}
	}
}
