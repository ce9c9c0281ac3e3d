/*
 * Builds a MsgPack-CLI serializer for the outing open response Root type. GetSerializer creates a
 * fresh SerializationContext and registers one generated serializer for each object type the
 * response uses, building each with that same context. It then asks MessagePackSerializer.Get for
 * the Root serializer from that context. The registrations must come before Get, because Get reads
 * from the context's repository. No state is kept between calls: each call builds a new context
 * and a new set of serializer instances.
 */
using MsgPack.Serialization;
using MsgPack.Serialization.GeneratedSerializers;
using UnityEngine.Scripting;

namespace Comm.MsgPackCustomSerializer.Outing.Open.Response
{
    /// <summary>
    /// Holds only the static factory, with no fields or instance members. The same class name is
    /// also used in the Retire.Request namespace, so callers tell the two apart by namespace.
    /// </summary>
    public class MsgPackSerializer
    {
        /// <summary>
        /// Preserve keeps the Unity linker from stripping this method. That matters if the method
        /// is reached only through reflection and no direct call to it is visible to the linker.
        /// </summary>
        [Preserve]
        public static MessagePackSerializer<Comm.Core.Api.Outing.Open.Response.Root> GetSerializer()
        {
            // Creating a new context on every call keeps these overrides out of the library's
            // default context and out of other calls. The cost is that each call repeats all 44
            // registrations and serializer constructions, so hold on to the returned serializer
            // rather than calling this method repeatedly.
            SerializationContext serializationContext = new SerializationContext();
            // RegisterOverride puts the generated serializer into this context's repository and
            // replaces any entry already held for the type. Every constructor receives the same
            // context, so each serializer built here works against the repository being filled in
            // by this method.
            serializationContext.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UStatus.UStatusObject>(new Comm_Core_Api_GenericObjects_User_UStatus_UStatusObjectSerializer(serializationContext));
            serializationContext.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UStoryEpisode.UStoryEpisodeObject>(new Comm_Core_Api_GenericObjects_User_UStoryEpisode_UStoryEpisodeObjectSerializer(serializationContext));
            serializationContext.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UStoryBackstageEpisode.UStoryBackstageEpisodeObject>(new Comm_Core_Api_GenericObjects_User_UStoryBackstageEpisode_UStoryBackstageEpisodeObjectSerializer(serializationContext));
            serializationContext.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UStoryCrossBackstage.UStoryCrossBackstageObject>(new Comm_Core_Api_GenericObjects_User_UStoryCrossBackstage_UStoryCrossBackstageObjectSerializer(serializationContext));
            serializationContext.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UStoryProgramLessonEpisode.UStoryProgramLessonEpisodeObject>(new Comm_Core_Api_GenericObjects_User_UStoryProgramLessonEpisode_UStoryProgramLessonEpisodeObjectSerializer(serializationContext));
            serializationContext.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UChara.UCharaObject>(new Comm_Core_Api_GenericObjects_User_UChara_UCharaObjectSerializer(serializationContext));
            serializationContext.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UCard.UCardObject>(new Comm_Core_Api_GenericObjects_User_UCard_UCardObjectSerializer(serializationContext));
            serializationContext.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UCardIntimacy.UCardIntimacyObject>(new Comm_Core_Api_GenericObjects_User_UCardIntimacy_UCardIntimacyObjectSerializer(serializationContext));
            serializationContext.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UCardAlbum.UCardAlbumObject>(new Comm_Core_Api_GenericObjects_User_UCardAlbum_UCardAlbumObjectSerializer(serializationContext));
            // ContinueMainObject is registered directly before UContinueObject, and further down
            // ItemEventInfoObject comes directly before ItemEventInfoRootObject. Add any new
            // object type alongside these entries, ahead of the Main and Root lines.
            serializationContext.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UContinue.ContinueMain.ContinueMainObject>(new Comm_Core_Api_GenericObjects_User_UContinue_ContinueMain_ContinueMainObjectSerializer(serializationContext));
            serializationContext.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UContinue.UContinueObject>(new Comm_Core_Api_GenericObjects_User_UContinue_UContinueObjectSerializer(serializationContext));
            serializationContext.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UProgram.UProgramObject>(new Comm_Core_Api_GenericObjects_User_UProgram_UProgramObjectSerializer(serializationContext));
            serializationContext.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UProgramLesson.UProgramLessonObject>(new Comm_Core_Api_GenericObjects_User_UProgramLesson_UProgramLessonObjectSerializer(serializationContext));
            serializationContext.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UProgramPerformance.UProgramPerformanceObject>(new Comm_Core_Api_GenericObjects_User_UProgramPerformance_UProgramPerformanceObjectSerializer(serializationContext));
            serializationContext.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UWorkspot.UWorkspotObject>(new Comm_Core_Api_GenericObjects_User_UWorkspot_UWorkspotObjectSerializer(serializationContext));
            serializationContext.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UTaskRookie.UTaskRookieObject>(new Comm_Core_Api_GenericObjects_User_UTaskRookie_UTaskRookieObjectSerializer(serializationContext));
            serializationContext.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UTaskDaily.UTaskDailyObject>(new Comm_Core_Api_GenericObjects_User_UTaskDaily_UTaskDailyObjectSerializer(serializationContext));
            serializationContext.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UTaskWeekly.UTaskWeeklyObject>(new Comm_Core_Api_GenericObjects_User_UTaskWeekly_UTaskWeeklyObjectSerializer(serializationContext));
            serializationContext.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UTaskLimited.UTaskLimitedObject>(new Comm_Core_Api_GenericObjects_User_UTaskLimited_UTaskLimitedObjectSerializer(serializationContext));
            serializationContext.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UItem.UItemObject>(new Comm_Core_Api_GenericObjects_User_UItem_UItemObjectSerializer(serializationContext));
            serializationContext.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UTitle.UTitleObject>(new Comm_Core_Api_GenericObjects_User_UTitle_UTitleObjectSerializer(serializationContext));
            serializationContext.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UMusic.UMusicObject>(new Comm_Core_Api_GenericObjects_User_UMusic_UMusicObjectSerializer(serializationContext));
            serializationContext.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UMypageAnnounce.UMypageAnnounceObject>(new Comm_Core_Api_GenericObjects_User_UMypageAnnounce_UMypageAnnounceObjectSerializer(serializationContext));
            serializationContext.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UEvent.UEventObject>(new Comm_Core_Api_GenericObjects_User_UEvent_UEventObjectSerializer(serializationContext));
            serializationContext.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UStoryEventEpisode.UStoryEventEpisodeObject>(new Comm_Core_Api_GenericObjects_User_UStoryEventEpisode_UStoryEventEpisodeObjectSerializer(serializationContext));
            serializationContext.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UProgramEtude.UProgramEtudeObject>(new Comm_Core_Api_GenericObjects_User_UProgramEtude_UProgramEtudeObjectSerializer(serializationContext));
            serializationContext.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UEventKameponSheet.UEventKameponSheetObject>(new Comm_Core_Api_GenericObjects_User_UEventKameponSheet_UEventKameponSheetObjectSerializer(serializationContext));
            serializationContext.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UExchange.UExchangeObject>(new Comm_Core_Api_GenericObjects_User_UExchange_UExchangeObjectSerializer(serializationContext));
            serializationContext.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UOption.UOptionObject>(new Comm_Core_Api_GenericObjects_User_UOption_UOptionObjectSerializer(serializationContext));
            serializationContext.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UCardMaterial.UCardMaterialObject>(new Comm_Core_Api_GenericObjects_User_UCardMaterial_UCardMaterialObjectSerializer(serializationContext));
            serializationContext.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UEventKamepon.UEventKameponObject>(new Comm_Core_Api_GenericObjects_User_UEventKamepon_UEventKameponObjectSerializer(serializationContext));
            serializationContext.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UCheerPoint.UCheerPointObject>(new Comm_Core_Api_GenericObjects_User_UCheerPoint_UCheerPointObjectSerializer(serializationContext));
            serializationContext.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UEventCheerPlace.UEventCheerPlaceObject>(new Comm_Core_Api_GenericObjects_User_UEventCheerPlace_UEventCheerPlaceObjectSerializer(serializationContext));
            serializationContext.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UVoice.UVoiceObject>(new Comm_Core_Api_GenericObjects_User_UVoice_UVoiceObjectSerializer(serializationContext));
            serializationContext.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UStoryCampBackstage.UStoryCampBackstageObject>(new Comm_Core_Api_GenericObjects_User_UStoryCampBackstage_UStoryCampBackstageObjectSerializer(serializationContext));
            serializationContext.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UEventTrainingCard.UEventTrainingCardObject>(new Comm_Core_Api_GenericObjects_User_UEventTrainingCard_UEventTrainingCardObjectSerializer(serializationContext));
            serializationContext.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UEventOutingSpot.UEventOutingSpotObject>(new Comm_Core_Api_GenericObjects_User_UEventOutingSpot_UEventOutingSpotObjectSerializer(serializationContext));
            serializationContext.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UScoutExtend.UScoutExtendObject>(new Comm_Core_Api_GenericObjects_User_UScoutExtend_UScoutExtendObjectSerializer(serializationContext));
            serializationContext.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UProgramOuting.UProgramOutingObject>(new Comm_Core_Api_GenericObjects_User_UProgramOuting_UProgramOutingObjectSerializer(serializationContext));
            serializationContext.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject>(new Comm_Core_Api_GenericObjects_Others_ItemEventInfoRoot_ItemEventInfo_ItemEventInfoObjectSerializer(serializationContext));
            serializationContext.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject>(new Comm_Core_Api_GenericObjects_Others_ItemEventInfoRoot_ItemEventInfoRootObjectSerializer(serializationContext));
            serializationContext.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject>(new Comm_Core_Api_GenericObjects_Others_ItemSaveInfo_ItemSaveInfoObjectSerializer(serializationContext));
            // Main and Root, the response's own types, are registered last, after every object
            // type above. A type left out of this list has no generated override in this context,
            // so the library would have to create a serializer for it on its own.
            serializationContext.Serializers.RegisterOverride<Comm.Core.Api.Outing.Open.Response.Main>(new Comm_Core_Api_Outing_Open_Response_MainSerializer(serializationContext));
            serializationContext.Serializers.RegisterOverride<Comm.Core.Api.Outing.Open.Response.Root>(new Comm_Core_Api_Outing_Open_Response_RootSerializer(serializationContext));
            // Get looks up Root in this context and returns the override registered on the line
            // above rather than generating a new serializer. Callers then pack and unpack Root
            // values through the returned serializer.
            return MessagePackSerializer.Get<Comm.Core.Api.Outing.Open.Response.Root>(serializationContext);
        }
    }
}
