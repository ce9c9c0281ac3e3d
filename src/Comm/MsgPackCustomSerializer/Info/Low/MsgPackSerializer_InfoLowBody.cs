/*
 * Builds a serializer for the low-info response Main type, not Root, using a new context on each
 * call. It registers twelve generated serializers, the eleven card-related ones and then Main, and
 * asks the context for Main. The eleven card registrations match the first eleven in the low-info
 * Root serializer. This context has no story, master or Root overrides.
 */
namespace Comm.MsgPackCustomSerializer.Info.Low {
    public class MsgPackSerializer_InfoLowBody { 
        public static MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.Info.Low.Response.Main> GetSerializer()
        {
            var _ctx = new MsgPack.Serialization.SerializationContext();

            // Param's leveling experience object comes before Param. The same nested-first order
            // holds for the Exp and SkillExp groups under Selftraining below.
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Info_Low_Response_Card_Param_LevelupExp_LevelupExpObjectSerializer(_ctx));
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Info_Low_Response_Card_Param_ParamObjectSerializer(_ctx));
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Info_Low_Response_Card_Bloom_BloomObjectSerializer(_ctx));
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Info_Low_Response_Card_Specialtraining_SpecialtrainingObjectSerializer(_ctx));
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Info_Low_Response_Card_Selftraining_Exp_ResultBonus_ResultBonusObjectSerializer(_ctx));
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Info_Low_Response_Card_Selftraining_Exp_ExpObjectSerializer(_ctx));
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Info_Low_Response_Card_Selftraining_SkillExp_ResultBonus_ResultBonusObjectSerializer(_ctx));
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Info_Low_Response_Card_Selftraining_SkillExp_SkillExpObjectSerializer(_ctx));
            // Selftraining is registered only after its Exp and SkillExp pieces and their
            // ResultBonus objects.
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Info_Low_Response_Card_Selftraining_SelftrainingObjectSerializer(_ctx));
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Info_Low_Response_Card_Sales_SalesObjectSerializer(_ctx));
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Info_Low_Response_Card_CardObjectSerializer(_ctx));
            // Main goes last because it is the type returned; Get finds this override instead of
            // generating one.
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Info_Low_Response_MainSerializer(_ctx));

            return MsgPack.Serialization.MessagePackSerializer.Get<global::Comm.Core.Api.Info.Low.Response.Main>(_ctx);
        }
    }
}
