/*
 * Supplies the serializer for the friend request Main payload. A new context per call gets the
 * generated Main serializer as its only override, and Get then resolves Main from it.
 */
namespace Comm.MsgPackCustomSerializer.Info.Friend.Request {
    public class MsgPackSerializer { 
        public static MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.Info.Friend.Request.Main> GetSerializer()
        {
            var _ctx = new MsgPack.Serialization.SerializationContext();

            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Info_Friend_Request_MainSerializer(_ctx));

            return MsgPack.Serialization.MessagePackSerializer.Get<global::Comm.Core.Api.Info.Friend.Request.Main>(_ctx);
        }
    }
}
