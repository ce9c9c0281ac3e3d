/*
 * Builds a MessagePack serializer for the config response Root: a new SerializationContext gets
 * generated serializers for Main and Root as overrides, and Root is then resolved from that
 * context.
 */
namespace Comm.MsgPackCustomSerializer.Info.Config.Response {
    public class MsgPackSerializer { 
        public static MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.Info.Config.Response.Root> GetSerializer()
        {
            var _ctx = new MsgPack.Serialization.SerializationContext();

            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Info_Config_Response_MainSerializer(_ctx));
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Info_Config_Response_RootSerializer(_ctx));

            // Get resolves Root from _ctx, so it returns the Root override registered above.
            return MsgPack.Serialization.MessagePackSerializer.Get<global::Comm.Core.Api.Info.Config.Response.Root>(_ctx);
        }
    }
}
