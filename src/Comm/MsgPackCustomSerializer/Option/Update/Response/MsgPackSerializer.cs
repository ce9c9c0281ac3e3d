/*
 * Builds a MsgPack-CLI serializer for the option update response root. It fills a fresh
 * SerializationContext with pregenerated serializers, then asks that context for the root's
 * serializer. The nested user objects, the item event and save info objects, then Main and finally
 * Root each get an explicit override, so the context returns these generated classes instead of
 * creating serializers for those types on demand. The context is the only shared state: each
 * generated serializer receives it in its constructor, and the closing Get call resolves Root from
 * it.
 */
using MsgPack.Serialization;

namespace Comm.MsgPackCustomSerializer.Option.Update.Response
{
    /// <summary>
    /// Holds only a static factory; it has no fields, so nothing is cached between calls.
    /// </summary>
    public class MsgPackSerializer
    {
	    /// <summary>
	    /// The context is created inside the call, so two calls give two independent serializers,
	    /// each with its own set of member serializer instances built again from scratch.
	    /// </summary>
	    public static MessagePackSerializer<Comm.Core.Api.Option.Update.Response.Root> GetSerializer()
	    {
	        // A new context starts with just the library's built-in serializers. Each
	        // RegisterOverride below therefore adds the first entry for its type rather than
	        // displacing one registered earlier by other code.
	        var context = new SerializationContext();
			// Every generated serializer is constructed with this same context. Any lookup it
			// makes there for another type sees only the overrides registered up to that point, so
			// all registrations must come before the Get call at the end.
			context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UStatus.UStatusObject>(
			    new global::MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UStatus_UStatusObjectSerializer(context)
			);
			context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UStoryEpisode.UStoryEpisodeObject>(
			    new global::MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UStoryEpisode_UStoryEpisodeObjectSerializer(context)
			);
			// RegisterOverride replaces an existing entry for the same type rather than failing.
			// Each type in this list appears once, so no registration here silently cancels
			// another.
			context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UStoryBackstageEpisode.UStoryBackstageEpisodeObject>(
			    new global::MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UStoryBackstageEpisode_UStoryBackstageEpisodeObjectSerializer(context)
			);
			context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UStoryCrossBackstage.UStoryCrossBackstageObject>(
			    new global::MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UStoryCrossBackstage_UStoryCrossBackstageObjectSerializer(context)
			);
			context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UStoryProgramLessonEpisode.UStoryProgramLessonEpisodeObject>(
			    new global::MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UStoryProgramLessonEpisode_UStoryProgramLessonEpisodeObjectSerializer(context)
			);
			context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UChara.UCharaObject>(
			    new global::MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UChara_UCharaObjectSerializer(context)
			);
			context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UCard.UCardObject>(
			    new global::MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UCard_UCardObjectSerializer(context)
			);
			context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UCardIntimacy.UCardIntimacyObject>(
			    new global::MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UCardIntimacy_UCardIntimacyObjectSerializer(context)
			);
			context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UCardAlbum.UCardAlbumObject>(
			    new global::MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UCardAlbum_UCardAlbumObjectSerializer(context)
			);
			// ContinueMainObject is registered just before UContinueObject. If the outer
			// serializer resolves the inner type while it is being constructed, it then finds this
			// override instead of a library-made one.
			context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UContinue.ContinueMain.ContinueMainObject>(
			    new global::MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UContinue_ContinueMain_ContinueMainObjectSerializer(context)
			);
			context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UContinue.UContinueObject>(
			    new global::MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UContinue_UContinueObjectSerializer(context)
			);
			context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UProgram.UProgramObject>(
			    new global::MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UProgram_UProgramObjectSerializer(context)
			);
			context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UProgramLesson.UProgramLessonObject>(
			    new global::MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UProgramLesson_UProgramLessonObjectSerializer(context)
			);
			context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UProgramPerformance.UProgramPerformanceObject>(
			    new global::MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UProgramPerformance_UProgramPerformanceObjectSerializer(context)
			);
			context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UWorkspot.UWorkspotObject>(
			    new global::MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UWorkspot_UWorkspotObjectSerializer(context)
			);
			// The task object serializers are independent registrations. Their relative order only
			// matters if one of them looks up another type from the context during construction.
			context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UTaskRookie.UTaskRookieObject>(
			    new global::MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UTaskRookie_UTaskRookieObjectSerializer(context)
			);
			context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UTaskDaily.UTaskDailyObject>(
			    new global::MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UTaskDaily_UTaskDailyObjectSerializer(context)
			);
			context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UTaskWeekly.UTaskWeeklyObject>(
			    new global::MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UTaskWeekly_UTaskWeeklyObjectSerializer(context)
			);
			context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UTaskLimited.UTaskLimitedObject>(
			    new global::MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UTaskLimited_UTaskLimitedObjectSerializer(context)
			);
			context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UItem.UItemObject>(
			    new global::MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UItem_UItemObjectSerializer(context)
			);
			context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UTitle.UTitleObject>(
			    new global::MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UTitle_UTitleObjectSerializer(context)
			);
			context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UMusic.UMusicObject>(
			    new global::MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UMusic_UMusicObjectSerializer(context)
			);
			context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UMypageAnnounce.UMypageAnnounceObject>(
			    new global::MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UMypageAnnounce_UMypageAnnounceObjectSerializer(context)
			);
			// Adding a new nested type to the response means adding its generated serializer here,
			// ahead of Main and Root. Otherwise those serializers fall back to whatever the
			// context creates for it on demand.
			context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UEvent.UEventObject>(
			    new global::MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UEvent_UEventObjectSerializer(context)
			);
			context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UStoryEventEpisode.UStoryEventEpisodeObject>(
			    new global::MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UStoryEventEpisode_UStoryEventEpisodeObjectSerializer(context)
			);
			context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UProgramEtude.UProgramEtudeObject>(
			    new global::MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UProgramEtude_UProgramEtudeObjectSerializer(context)
			);
			context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UEventKameponSheet.UEventKameponSheetObject>(
			    new global::MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UEventKameponSheet_UEventKameponSheetObjectSerializer(context)
			);
			context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UExchange.UExchangeObject>(
			    new global::MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UExchange_UExchangeObjectSerializer(context)
			);
			context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UOption.UOptionObject>(
			    new global::MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UOption_UOptionObjectSerializer(context)
			);
			context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UCardMaterial.UCardMaterialObject>(
			    new global::MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UCardMaterial_UCardMaterialObjectSerializer(context)
			);
			context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UEventKamepon.UEventKameponObject>(
			    new global::MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UEventKamepon_UEventKameponObjectSerializer(context)
			);
			context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UCheerPoint.UCheerPointObject>(
			    new global::MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UCheerPoint_UCheerPointObjectSerializer(context)
			);
			context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UEventCheerPlace.UEventCheerPlaceObject>(
			    new global::MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UEventCheerPlace_UEventCheerPlaceObjectSerializer(context)
			);
			context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UVoice.UVoiceObject>(
			    new global::MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UVoice_UVoiceObjectSerializer(context)
			);
			context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UStoryCampBackstage.UStoryCampBackstageObject>(
			    new global::MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UStoryCampBackstage_UStoryCampBackstageObjectSerializer(context)
			);
			context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UEventTrainingCard.UEventTrainingCardObject>(
			    new global::MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UEventTrainingCard_UEventTrainingCardObjectSerializer(context)
			);
			context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UEventOutingSpot.UEventOutingSpotObject>(
			    new global::MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UEventOutingSpot_UEventOutingSpotObjectSerializer(context)
			);
			context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UScoutExtend.UScoutExtendObject>(
			    new global::MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UScoutExtend_UScoutExtendObjectSerializer(context)
			);
			context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UProgramOuting.UProgramOutingObject>(
			    new global::MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UProgramOuting_UProgramOutingObjectSerializer(context)
			);
			// ItemEventInfoObject goes in before ItemEventInfoRootObject for the same reason as
			// the continue pair above: the root-level serializer can pick up the inner override if
			// it resolves it at construction.
			context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject>(
			    new global::MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_Others_ItemEventInfoRoot_ItemEventInfo_ItemEventInfoObjectSerializer(context)
			);
			context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject>(
			    new global::MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_Others_ItemEventInfoRoot_ItemEventInfoRootObjectSerializer(context)
			);
			context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject>(
			    new global::MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_Others_ItemSaveInfo_ItemSaveInfoObjectSerializer(context)
			);
			// Placed among the object serializers rather than after Main, so the Main serializer
			// constructed next already sees it in the context.
			context.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UIllustAlbum.UIllustAlbumObject>(
			    new global::MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UIllustAlbum_UIllustAlbumObjectSerializer(context)
			);
			// Main is registered after every object serializer and just before Root. When it is
			// constructed, every type listed above already has its override in place.
			context.Serializers.RegisterOverride<Comm.Core.Api.Option.Update.Response.Main>(
			    new global::MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Option_Update_Response_MainSerializer(context)
			);
			// Root is registered last. The Get call below then returns this generated instance
			// rather than building a Root serializer at run time.
			context.Serializers.RegisterOverride<Comm.Core.Api.Option.Update.Response.Root>(
			    new global::MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Option_Update_Response_RootSerializer(context)
			);
			// Get looks up Root in the context's repository and returns the instance registered
			// just above. The returned serializer keeps a reference to this context, and through
			// it to all the overrides added in this method.
			return MessagePackSerializer.Get<Comm.Core.Api.Option.Update.Response.Root>(context);
	    }
    }
}
