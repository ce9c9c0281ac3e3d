/*
 * Returns the serializer for the lesson Advend request Main payload. Each call builds a context
 * whose one override is the generated Main serializer, and Main is then resolved through Get.
 */
namespace Comm.MsgPackCustomSerializer.Lesson.Advend.Request {
    public class MsgPackSerializer { 
        public static MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.Lesson.Advend.Request.Main> GetSerializer()
        {
            var _ctx = new MsgPack.Serialization.SerializationContext();

            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Lesson_Advend_Request_MainSerializer(_ctx));

            return MsgPack.Serialization.MessagePackSerializer.Get<global::Comm.Core.Api.Lesson.Advend.Request.Main>(_ctx);
        }
    }
}
