/*
 * Assembles the serializer for the low-info response Root: thirty generated serializers are
 * registered as overrides in a new SerializationContext, and Root is then resolved from it. The
 * list falls into groups: card objects, story objects, fourteen master record objects, the master
 * container, Main and Root. Each group is ordered so that inner objects come before the ones that
 * hold them. Nothing is cached, so each call rebuilds all thirty serializers.
 */
namespace Comm.MsgPackCustomSerializer.Info.Low.Response {
    public class MsgPackSerializer { 
        public static MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.Info.Low.Response.Root> GetSerializer()
        {
            var _ctx = new MsgPack.Serialization.SerializationContext();

            // The first eleven registrations are identical to the ones in the low-info Main body
            // serializer. A change to the card objects therefore has to be made in both lists to
            // keep the two serializers consistent.
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Info_Low_Response_Card_Param_LevelupExp_LevelupExpObjectSerializer(_ctx));
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Info_Low_Response_Card_Param_ParamObjectSerializer(_ctx));
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Info_Low_Response_Card_Bloom_BloomObjectSerializer(_ctx));
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Info_Low_Response_Card_Specialtraining_SpecialtrainingObjectSerializer(_ctx));
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Info_Low_Response_Card_Selftraining_Exp_ResultBonus_ResultBonusObjectSerializer(_ctx));
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Info_Low_Response_Card_Selftraining_Exp_ExpObjectSerializer(_ctx));
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Info_Low_Response_Card_Selftraining_SkillExp_ResultBonus_ResultBonusObjectSerializer(_ctx));
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Info_Low_Response_Card_Selftraining_SkillExp_SkillExpObjectSerializer(_ctx));
            // Selftraining follows its Exp and SkillExp parts, and each of those follows its own
            // ResultBonus object.
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Info_Low_Response_Card_Selftraining_SelftrainingObjectSerializer(_ctx));
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Info_Low_Response_Card_Sales_SalesObjectSerializer(_ctx));
            // Card is registered after all ten of its sub-object serializers.
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Info_Low_Response_Card_CardObjectSerializer(_ctx));
            // Story's Last object is registered before the Story serializer itself.
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Info_Low_Response_Story_Last_LastObjectSerializer(_ctx));
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Info_Low_Response_Story_StoryObjectSerializer(_ctx));
            // All fourteen master record serializers, from this one through the emergency flag
            // serializer, are registered ahead of the Master container that follows them.
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_Master_MIllustAlbum_MIllustAlbumObjectSerializer(_ctx));
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_Master_MItem_MItemObjectSerializer(_ctx));
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_Master_MChara_MCharaObjectSerializer(_ctx));
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_Master_MMusic_MMusicObjectSerializer(_ctx));
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_Master_MPlayerRank_MPlayerRankObjectSerializer(_ctx));
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_Master_MProduct_MProductObjectSerializer(_ctx));
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_Master_MSkillLink_MSkillLinkObjectSerializer(_ctx));
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_Master_MStoryAct_MStoryActObjectSerializer(_ctx));
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_Master_MStoryEpisode_MStoryEpisodeObjectSerializer(_ctx));
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_Master_MTaskRookie_MTaskRookieObjectSerializer(_ctx));
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_Master_MTitle_MTitleObjectSerializer(_ctx));
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_Master_MWorkspot_MWorkspotObjectSerializer(_ctx));
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_Master_MEtudeEmotion_MEtudeEmotionObjectSerializer(_ctx));
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_Master_MEmergencyFlag_MEmergencyFlagObjectSerializer(_ctx));
            // The Master container is registered once every master record override exists, and
            // before Main.
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Info_Low_Response_Master_MasterObjectSerializer(_ctx));
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Info_Low_Response_MainSerializer(_ctx));
            // Root comes last. For any type without an override in this context, Get would fall
            // back to the context's default serializer generation.
            _ctx.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Info_Low_Response_RootSerializer(_ctx));

            // Get returns the Root override registered above, which was built against this
            // context.
            return MsgPack.Serialization.MessagePackSerializer.Get<global::Comm.Core.Api.Info.Low.Response.Root>(_ctx);
        }
    }
}
