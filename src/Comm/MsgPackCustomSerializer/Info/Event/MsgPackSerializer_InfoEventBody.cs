/*
 * Returns a serializer for the event response Main type, not Root. Each call builds its own
 * context, and the generated Main serializer is the only override registered in it.
 */
namespace Comm.MsgPackCustomSerializer.Info.Event {
    public class MsgPackSerializer_InfoEventBody { 
        public static MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.Info.Event.Response.Main> GetSerializer()
        {
            var _ctx = new MsgPack.Serialization.SerializationContext();

            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Info_Event_Response_MainSerializer(_ctx));

            return MsgPack.Serialization.MessagePackSerializer.Get<global::Comm.Core.Api.Info.Event.Response.Main>(_ctx);
        }
    }
}
