/*
 * Creates the friend response Root serializer by registering five generated serializers in a new
 * context and then resolving Root from that context. The order runs from the deck favorite and
 * deck performance objects, through the friend list object and Main, to Root.
 */
namespace Comm.MsgPackCustomSerializer.Info.Friend.Response {
    public class MsgPackSerializer { 
        public static MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.Info.Friend.Response.Root> GetSerializer()
        {
            var _ctx = new MsgPack.Serialization.SerializationContext();

            // Both deck serializers are registered before the friend list serializer, so they are
            // in place if its constructor resolves them from _ctx.
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_Others_FriendList_DeckFavorite_DeckFavoriteObjectSerializer(_ctx));
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_Others_FriendList_DeckPerformance_DeckPerformanceObjectSerializer(_ctx));
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_Others_FriendList_FriendListObjectSerializer(_ctx));
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Info_Friend_Response_MainSerializer(_ctx));
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Info_Friend_Response_RootSerializer(_ctx));

            return MsgPack.Serialization.MessagePackSerializer.Get<global::Comm.Core.Api.Info.Friend.Response.Root>(_ctx);
        }
    }
}
