/*
 * Builds MessagePack serializers for the announce-down exchange: the request class gives one for
 * the outgoing request body, and the response class gives one for the reply's Root object. Each
 * GetSerializer creates its own SerializationContext and registers pre-generated serializer
 * classes into it with RegisterOverride. Only then does it ask the context for the top type's
 * serializer, so the lookup returns the registered generated class. Nothing is shared between
 * calls or between the two classes, because each call builds a fresh context and fresh serializer
 * instances.
 */
namespace Comm.MsgPackCustomSerializer.Announce.Down.Request
{
	/// <summary>
	/// Has no fields and an empty constructor; the serializer comes only from the static
	/// GetSerializer, so callers never need an instance.
	/// </summary>
	public class MsgPackSerializer
	{
		public MsgPackSerializer()
		{
		}

		/// <summary>
		/// Returns a serializer for the request Main object. Every call makes a new context and new
		/// serializers, so code that encodes repeatedly should keep the returned serializer rather
		/// than call this each time.
		/// </summary>
		public static MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.Announce.Down.Request.Main> GetSerializer()
		{
			// Registrations below go into this context's own serializer repository, so other
			// contexts, including the default one, are left as they were.
			MsgPack.Serialization.SerializationContext context = new MsgPack.Serialization.SerializationContext();

			// The generated Main serializer takes its string and int serializers from this context
			// in its constructor. It writes Main as a map of nine entries, each a field name with
			// an int value. It reads back either that map form, skipping any unknown key, or an
			// array form taken by position. For example, an array of 3 items fills
			// change_item_flag, event_finish_flag and event_reward_receipt_flag, and leaves the
			// other six fields as the Main constructor set them.
			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Announce_Down_Request_MainSerializer(context));

			// Get comes after RegisterOverride, so resolving Main from this context finds the
			// override just registered.
			return MsgPack.Serialization.MessagePackSerializer.Get<Comm.Core.Api.Announce.Down.Request.Main>(context);
		}
	}
}

namespace Comm.MsgPackCustomSerializer.Announce.Down.Response
{
	/// <summary>
	/// Response counterpart with the same class name as the request one; the two are told apart
	/// only by namespace, so references need the full namespace or an alias.
	/// </summary>
	public class MsgPackSerializer
	{
		public MsgPackSerializer()
		{
		}

		/// <summary>
		/// Unlike the request side, the top type here is Root, and serializers for many user-data
		/// and item object types are placed in the same context before it is resolved.
		/// </summary>
		public static MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.Announce.Down.Response.Root> GetSerializer()
		{
			// Fresh context per call, as on the request side; nothing is cached between calls.
			MsgPack.Serialization.SerializationContext context = new MsgPack.Serialization.SerializationContext();

			// Registers one generated serializer per user-data object type, each built with this
			// same context, so all of them share one repository.
			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UStatus_UStatusObjectSerializer(context));
			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UStoryEpisode_UStoryEpisodeObjectSerializer(context));
			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UStoryBackstageEpisode_UStoryBackstageEpisodeObjectSerializer(context));
			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UStoryCrossBackstage_UStoryCrossBackstageObjectSerializer(context));
			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UStoryProgramLessonEpisode_UStoryProgramLessonEpisodeObjectSerializer(context));
			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UChara_UCharaObjectSerializer(context));
			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UCard_UCardObjectSerializer(context));
			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UCardIntimacy_UCardIntimacyObjectSerializer(context));
			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UCardAlbum_UCardAlbumObjectSerializer(context));
			// The nested ContinueMain object serializer is registered just before the UContinue
			// object one.
			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UContinue_ContinueMain_ContinueMainObjectSerializer(context));
			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UContinue_UContinueObjectSerializer(context));
			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UProgram_UProgramObjectSerializer(context));
			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UProgramLesson_UProgramLessonObjectSerializer(context));
			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UProgramPerformance_UProgramPerformanceObjectSerializer(context));
			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UWorkspot_UWorkspotObjectSerializer(context));
			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UTaskRookie_UTaskRookieObjectSerializer(context));
			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UTaskDaily_UTaskDailyObjectSerializer(context));
			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UTaskWeekly_UTaskWeeklyObjectSerializer(context));
			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UTaskLimited_UTaskLimitedObjectSerializer(context));
			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UItem_UItemObjectSerializer(context));
			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UTitle_UTitleObjectSerializer(context));
			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UMusic_UMusicObjectSerializer(context));
			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UMypageAnnounce_UMypageAnnounceObjectSerializer(context));
			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UEvent_UEventObjectSerializer(context));
			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UStoryEventEpisode_UStoryEventEpisodeObjectSerializer(context));
			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UProgramEtude_UProgramEtudeObjectSerializer(context));
			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UEventKameponSheet_UEventKameponSheetObjectSerializer(context));
			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UExchange_UExchangeObjectSerializer(context));
			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UOption_UOptionObjectSerializer(context));
			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UCardMaterial_UCardMaterialObjectSerializer(context));
			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UEventKamepon_UEventKameponObjectSerializer(context));
			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UCheerPoint_UCheerPointObjectSerializer(context));
			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UEventCheerPlace_UEventCheerPlaceObjectSerializer(context));
			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UVoice_UVoiceObjectSerializer(context));
			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UStoryCampBackstage_UStoryCampBackstageObjectSerializer(context));
			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UEventTrainingCard_UEventTrainingCardObjectSerializer(context));
			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UEventOutingSpot_UEventOutingSpotObjectSerializer(context));
			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UScoutExtend_UScoutExtendObjectSerializer(context));
			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UProgramOuting_UProgramOutingObjectSerializer(context));
			// Types from the Others group follow the User group, with the inner ItemEventInfo
			// serializer placed before ItemEventInfoRoot.
			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_Others_ItemEventInfoRoot_ItemEventInfo_ItemEventInfoObjectSerializer(context));
			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_Others_ItemEventInfoRoot_ItemEventInfoRootObjectSerializer(context));
			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_Others_ItemSaveInfo_ItemSaveInfoObjectSerializer(context));
			// The response Main and Root serializers are registered last, after all the
			// object-type serializers above them.
			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Announce_Down_Response_MainSerializer(context));
			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Announce_Down_Response_RootSerializer(context));

			// Returns the Root serializer from the filled context. Each call repeats every
			// registration above, so the result is worth keeping.
			return MsgPack.Serialization.MessagePackSerializer.Get<Comm.Core.Api.Announce.Down.Response.Root>(context);
		}
	}
}
