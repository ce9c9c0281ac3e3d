/*
 * Produces the serializer for the event response Root by registering fourteen generated
 * serializers in a new SerializationContext and then resolving Root from it. The registrations run
 * from eleven per-record master serializers, through the master container and Main, to Root last.
 * Each call builds its own context, so nothing is cached between calls, and every call constructs
 * all fourteen serializers again.
 */
namespace Comm.MsgPackCustomSerializer.Info.Event.Response {
    public class MsgPackSerializer { 
        public static MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.Info.Event.Response.Root> GetSerializer()
        {
            var _ctx = new MsgPack.Serialization.SerializationContext();

            // RegisterOverride replaces whatever the context would otherwise use for a type. If a
            // generated serializer looks up its member serializers while it is being constructed,
            // those must already be registered. That is why the inner objects come first here.
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_Master_MEventCardStar_MEventCardStarObjectSerializer(_ctx));
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_Master_MEventCardLevel_MEventCardLevelObjectSerializer(_ctx));
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_Master_MEventCardSpecialtraining_MEventCardSpecialtrainingObjectSerializer(_ctx));
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_Master_MEventPointReward_MEventPointRewardObjectSerializer(_ctx));
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_Master_MEventPointLoopReward_MEventPointLoopRewardObjectSerializer(_ctx));
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_Master_MEventRankingReward_MEventRankingRewardObjectSerializer(_ctx));
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_Master_MEventKamepon_MEventKameponObjectSerializer(_ctx));
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_Master_MEventKameponSheet_MEventKameponSheetObjectSerializer(_ctx));
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_Master_MEventCheerPlace_MEventCheerPlaceObjectSerializer(_ctx));
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_Master_MEventSdTalk_MEventSdTalkObjectSerializer(_ctx));
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_Master_MEventOutingSpot_MEventOutingSpotObjectSerializer(_ctx));
            // The Master container is registered only after all eleven master record serializers
            // above it, and before Main.
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Info_Event_Response_Master_MasterObjectSerializer(_ctx));
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Info_Event_Response_MainSerializer(_ctx));
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Info_Event_Response_RootSerializer(_ctx));

            // Because Root was overridden, Get hands back that instance rather than building a
            // serializer of its own.
            return MsgPack.Serialization.MessagePackSerializer.Get<global::Comm.Core.Api.Info.Event.Response.Root>(_ctx);
        }
    }
}
