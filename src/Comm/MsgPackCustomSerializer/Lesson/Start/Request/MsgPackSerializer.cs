using MsgPack.Serialization;
using MsgPack.Serialization.GeneratedSerializers;

namespace Comm.MsgPackCustomSerializer.Lesson.Start.Request
{
	/// <summary>
	/// Registers the generated serializer of each type the request carries and returns the one for Main.
	/// </summary>
	public class MsgPackSerializer
	{
		public static MessagePackSerializer<Comm.Core.Api.Lesson.Start.Request.Main> GetSerializer()
		{
			SerializationContext serializationContext = new SerializationContext();
			serializationContext.Serializers.RegisterOverride<Comm.Core.Api.Lesson.Start.Request.Main>(new Comm_Core_Api_Lesson_Start_Request_MainSerializer(serializationContext));
			return MessagePackSerializer.Get<Comm.Core.Api.Lesson.Start.Request.Main>(serializationContext);
		}
	}
}
