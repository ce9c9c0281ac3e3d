/*
 * Produces a MsgPack-CLI serializer for Comm.Core.Api.Cardstorage.Move.Response.Root that uses
 * pre-generated serializer classes, so the context uses those classes for the listed types instead
 * of building its own. The single static method creates a fresh SerializationContext and registers
 * 45 overrides into it: 43 GenericObjects types, then Main, then Root. It then asks that context
 * for Root's serializer. No state survives a call: each call builds a new context and new
 * serializer instances, and none of them are registered in SerializationContext.Default.
 */
using MsgPack.Serialization;
using MsgPack;

namespace Comm.MsgPackCustomSerializer.Cardstorage.Move.Response
{
  /// <summary>
  /// Holds no fields and only groups GetSerializer under this namespace. The same class name is
  /// reused in other namespaces for other request and response types, so callers must tell them
  /// apart by the full namespace.
  /// </summary>
  public class MsgPackSerializer
  {
    /// <summary>
    /// Empty constructor. An instance is never needed, because GetSerializer is static and reads no
    /// instance state.
    /// </summary>
    public MsgPackSerializer()
    {
    }

    /// <summary>
    /// Returns a serializer that reads and writes Root values in MessagePack form. Each call
    /// repeats all 45 registrations and constructs 45 generated serializer objects, so the cost is
    /// paid on every call. Nothing is cached here, and two calls return separate serializer
    /// instances bound to separate contexts.
    /// </summary>
    public static MessagePackSerializer<Comm.Core.Api.Cardstorage.Move.Response.Root> GetSerializer()
    {
      // A new context per call keeps these overrides local. Registering into
      // SerializationContext.Default instead would change how every other user of the default
      // context handles these types, and any entry already there for one of them would be
      // replaced.
      var context = new SerializationContext();
      // Every registration in this block follows one pattern: the type argument names the model
      // type, and the generated serializer for exactly that type is constructed with this same
      // context. Any member types it resolves through the context therefore come from the
      // overrides gathered here. RegisterOverride replaces an existing entry, so if a type were
      // listed twice, the later registration would win.
      context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UStatus.UStatusObject>(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UStatus_UStatusObjectSerializer(context));
      context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UStoryEpisode.UStoryEpisodeObject>(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UStoryEpisode_UStoryEpisodeObjectSerializer(context));
      context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UStoryBackstageEpisode.UStoryBackstageEpisodeObject>(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UStoryBackstageEpisode_UStoryBackstageEpisodeObjectSerializer(context));
      context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UStoryCrossBackstage.UStoryCrossBackstageObject>(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UStoryCrossBackstage_UStoryCrossBackstageObjectSerializer(context));
      context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UStoryProgramLessonEpisode.UStoryProgramLessonEpisodeObject>(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UStoryProgramLessonEpisode_UStoryProgramLessonEpisodeObjectSerializer(context));
      context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UChara.UCharaObject>(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UChara_UCharaObjectSerializer(context));
      context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UCard.UCardObject>(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UCard_UCardObjectSerializer(context));
      context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UCardIntimacy.UCardIntimacyObject>(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UCardIntimacy_UCardIntimacyObjectSerializer(context));
      context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UCardAlbum.UCardAlbumObject>(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UCardAlbum_UCardAlbumObjectSerializer(context));
      // ContinueMainObject, from the namespace nested under UContinue, is registered just before
      // UContinueObject. If the UContinueObject serializer looks up member serializers from the
      // context while it is constructed, this entry has to be present already, so moving it below
      // would change what that lookup finds.
      context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UContinue.ContinueMain.ContinueMainObject>(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UContinue_ContinueMain_ContinueMainObjectSerializer(context));
      context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UContinue.UContinueObject>(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UContinue_UContinueObjectSerializer(context));
      context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UProgram.UProgramObject>(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UProgram_UProgramObjectSerializer(context));
      context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UProgramLesson.UProgramLessonObject>(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UProgramLesson_UProgramLessonObjectSerializer(context));
      context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UProgramPerformance.UProgramPerformanceObject>(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UProgramPerformance_UProgramPerformanceObjectSerializer(context));
      context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UWorkspot.UWorkspotObject>(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UWorkspot_UWorkspotObjectSerializer(context));
      context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UTaskRookie.UTaskRookieObject>(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UTaskRookie_UTaskRookieObjectSerializer(context));
      context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UTaskDaily.UTaskDailyObject>(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UTaskDaily_UTaskDailyObjectSerializer(context));
      context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UTaskWeekly.UTaskWeeklyObject>(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UTaskWeekly_UTaskWeeklyObjectSerializer(context));
      context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UTaskLimited.UTaskLimitedObject>(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UTaskLimited_UTaskLimitedObjectSerializer(context));
      context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UItem.UItemObject>(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UItem_UItemObjectSerializer(context));
      context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UTitle.UTitleObject>(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UTitle_UTitleObjectSerializer(context));
      context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UMusic.UMusicObject>(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UMusic_UMusicObjectSerializer(context));
      context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UMypageAnnounce.UMypageAnnounceObject>(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UMypageAnnounce_UMypageAnnounceObjectSerializer(context));
      context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UEvent.UEventObject>(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UEvent_UEventObjectSerializer(context));
      context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UStoryEventEpisode.UStoryEventEpisodeObject>(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UStoryEventEpisode_UStoryEventEpisodeObjectSerializer(context));
      context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UProgramEtude.UProgramEtudeObject>(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UProgramEtude_UProgramEtudeObjectSerializer(context));
      context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UEventKameponSheet.UEventKameponSheetObject>(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UEventKameponSheet_UEventKameponSheetObjectSerializer(context));
      context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UExchange.UExchangeObject>(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UExchange_UExchangeObjectSerializer(context));
      context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UOption.UOptionObject>(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UOption_UOptionObjectSerializer(context));
      context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UCardMaterial.UCardMaterialObject>(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UCardMaterial_UCardMaterialObjectSerializer(context));
      context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UEventKamepon.UEventKameponObject>(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UEventKamepon_UEventKameponObjectSerializer(context));
      context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UCheerPoint.UCheerPointObject>(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UCheerPoint_UCheerPointObjectSerializer(context));
      context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UEventCheerPlace.UEventCheerPlaceObject>(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UEventCheerPlace_UEventCheerPlaceObjectSerializer(context));
      context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UVoice.UVoiceObject>(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UVoice_UVoiceObjectSerializer(context));
      context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UStoryCampBackstage.UStoryCampBackstageObject>(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UStoryCampBackstage_UStoryCampBackstageObjectSerializer(context));
      context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UEventTrainingCard.UEventTrainingCardObject>(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UEventTrainingCard_UEventTrainingCardObjectSerializer(context));
      context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UEventOutingSpot.UEventOutingSpotObject>(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UEventOutingSpot_UEventOutingSpotObjectSerializer(context));
      context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UScoutExtend.UScoutExtendObject>(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UScoutExtend_UScoutExtendObjectSerializer(context));
      context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UProgramOuting.UProgramOutingObject>(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UProgramOuting_UProgramOutingObjectSerializer(context));
      // Same ordering as with UContinue: ItemEventInfoObject, under the ItemEventInfoRoot
      // namespace, goes in just ahead of ItemEventInfoRootObject. The three entries from
      // GenericObjects.Others sit between User types rather than in a block of their own.
      context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject>(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_Others_ItemEventInfoRoot_ItemEventInfo_ItemEventInfoObjectSerializer(context));
      context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject>(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_Others_ItemEventInfoRoot_ItemEventInfoRootObjectSerializer(context));
      context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject>(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_Others_ItemSaveInfo_ItemSaveInfoObjectSerializer(context));
      context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UIllustAlbum.UIllustAlbumObject>(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UIllustAlbum_UIllustAlbumObjectSerializer(context));
      // The response's own types come last, with Main registered before Root. If RootSerializer
      // resolves Main through the context during construction, it finds this generated serializer,
      // which was itself built after all the shared object types above were registered.
      context.Serializers.RegisterOverride<Comm.Core.Api.Cardstorage.Move.Response.Main>(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Cardstorage_Move_Response_MainSerializer(context));
      // Root must be registered before the Get call below. Without this entry, the context would
      // fall back to creating a Root serializer by itself instead of returning the generated one.
      context.Serializers.RegisterOverride<Comm.Core.Api.Cardstorage.Move.Response.Root>(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Cardstorage_Move_Response_RootSerializer(context));
      // Get looks Root up in this context and returns the override registered just above, so the
      // caller receives the generated RootSerializer instance rather than one the library builds
      // for the type.
      return MessagePackSerializer.Get<Comm.Core.Api.Cardstorage.Move.Response.Root>(context);
    }
  }
}
