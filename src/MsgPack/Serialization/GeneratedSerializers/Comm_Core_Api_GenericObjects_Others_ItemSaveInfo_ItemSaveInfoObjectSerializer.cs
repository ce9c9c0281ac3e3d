/*
 * Converts ItemSaveInfoObject to and from MessagePack using MsgPack-CLI. Each of its 40 members is
 * handed to a per-type serializer that the constructor fetches once from the SerializationContext.
 * Packing writes a 40-entry map: each key is a member name written through the shared string
 * serializer, followed at once by that member's value. Unpacking accepts an array or a map. An
 * array is read by position, in the same member order used for packing; a map is matched by key,
 * and unknown keys are skipped. In both forms, a member whose value is absent or decodes to null
 * keeps whatever value the new result object already had.
 */
using System.Linq;

namespace MsgPack.Serialization.GeneratedSerializers {
	/// <summary>
	/// Serializer bound to ItemSaveInfoObject; the DebuggerNonUserCode attribute makes debuggers
	/// step over its code. The constructor is the only place in this class that sets the 41
	/// serializer fields. PackToCore and UnpackFromCore then only read those fields: one per member
	/// plus one for strings. The field number N of each member serializer equals that member's
	/// array-form position plus one.
	/// </summary>
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	public class Comm_Core_Api_GenericObjects_Others_ItemSaveInfo_ItemSaveInfoObjectSerializer : global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject> {
		/// <summary>
		/// String serializer used by PackToCore to write each of the 40 map keys. No member value
		/// of ItemSaveInfoObject goes through it, and the unpack side reads keys with UnpackHelpers
		/// instead.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<string> _serializer0;

		/// <summary>
		/// Array serializer for u_card, the first member. It serves map key "u_card" and array-form
		/// position 0, whose value is read into item0.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.User.UCard.UCardObject[]> _serializer1;

		/// <summary>
		/// Array serializer for u_card_album, used for key "u_card_album" and for array-form
		/// position 1 (item1).
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.User.UCardAlbum.UCardAlbumObject[]> _serializer2;

		/// <summary>
		/// Array serializer for u_card_intimacy; key "u_card_intimacy", array-form position 2,
		/// local item2.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.User.UCardIntimacy.UCardIntimacyObject[]> _serializer3;

		/// <summary>
		/// Array serializer for u_card_material; key "u_card_material", array-form position 3,
		/// local item3.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.User.UCardMaterial.UCardMaterialObject[]> _serializer4;

		/// <summary>
		/// Array serializer for u_chara; key "u_chara", array-form position 4, local item4.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.User.UChara.UCharaObject[]> _serializer5;

		/// <summary>
		/// Array serializer for u_cheer_point; key "u_cheer_point", array-form position 5, local
		/// item5.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.User.UCheerPoint.UCheerPointObject[]> _serializer6;

		/// <summary>
		/// Serializer for u_continue, a single UContinueObject rather than an array. It serves key
		/// "u_continue" and array-form position 6 (item6).
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.User.UContinue.UContinueObject> _serializer7;

		/// <summary>
		/// Array serializer for u_event; key "u_event", array-form position 7. Exact key matching
		/// keeps it apart from the longer u_event_* keys.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.User.UEvent.UEventObject[]> _serializer8;

		/// <summary>
		/// Array serializer for u_event_cheer_place; key "u_event_cheer_place", array-form position
		/// 8, local item8.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.User.UEventCheerPlace.UEventCheerPlaceObject[]> _serializer9;

		/// <summary>
		/// Array serializer for u_event_kamepon; key "u_event_kamepon", array-form position 9,
		/// local item9.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.User.UEventKamepon.UEventKameponObject[]> _serializer10;

		/// <summary>
		/// Array serializer for u_event_kamepon_sheet; key "u_event_kamepon_sheet", array-form
		/// position 10, local item10.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.User.UEventKameponSheet.UEventKameponSheetObject[]> _serializer11;

		/// <summary>
		/// Array serializer for u_event_outing_spot; key "u_event_outing_spot", array-form position
		/// 11, local item11.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.User.UEventOutingSpot.UEventOutingSpotObject[]> _serializer12;

		/// <summary>
		/// Array serializer for u_event_training_card; key "u_event_training_card", array-form
		/// position 12, local item12.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.User.UEventTrainingCard.UEventTrainingCardObject[]> _serializer13;

		/// <summary>
		/// Array serializer for u_exchange; key "u_exchange", array-form position 13, local item13.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.User.UExchange.UExchangeObject[]> _serializer14;

		/// <summary>
		/// Array serializer for u_item; key "u_item", array-form position 14, local item14.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.User.UItem.UItemObject[]> _serializer15;

		/// <summary>
		/// Array serializer for u_music; key "u_music", array-form position 15, local item15.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.User.UMusic.UMusicObject[]> _serializer16;

		/// <summary>
		/// Serializer for u_mypage_announce, a single UMypageAnnounceObject; key
		/// "u_mypage_announce", array-form position 16 (item16).
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.User.UMypageAnnounce.UMypageAnnounceObject> _serializer17;

		/// <summary>
		/// Serializer for u_option, a single UOptionObject; key "u_option", array-form position 17
		/// (item17).
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.User.UOption.UOptionObject> _serializer18;

		/// <summary>
		/// Array serializer for u_product; key "u_product", array-form position 18. Exact matching
		/// keeps it separate from "u_product_bonus".
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.User.UProduct.UProductObject[]> _serializer19;

		/// <summary>
		/// Array serializer for u_product_bonus; key "u_product_bonus", array-form position 19,
		/// local item19.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.User.UProductBonus.UProductBonusObject[]> _serializer20;

		/// <summary>
		/// Array serializer for u_program; key "u_program", array-form position 20. It is distinct
		/// from the four u_program_* members.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.User.UProgram.UProgramObject[]> _serializer21;

		/// <summary>
		/// Array serializer for u_program_etude; key "u_program_etude", array-form position 21,
		/// local item21.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.User.UProgramEtude.UProgramEtudeObject[]> _serializer22;

		/// <summary>
		/// Array serializer for u_program_lesson; key "u_program_lesson", array-form position 22,
		/// local item22.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.User.UProgramLesson.UProgramLessonObject[]> _serializer23;

		/// <summary>
		/// Array serializer for u_program_outing; key "u_program_outing", array-form position 23,
		/// local item23.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.User.UProgramOuting.UProgramOutingObject[]> _serializer24;

		/// <summary>
		/// Array serializer for u_program_performance; key "u_program_performance", array-form
		/// position 24, local item24.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.User.UProgramPerformance.UProgramPerformanceObject[]> _serializer25;

		/// <summary>
		/// Array serializer for u_scout_extend; key "u_scout_extend", array-form position 25, local
		/// item25.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.User.UScoutExtend.UScoutExtendObject[]> _serializer26;

		/// <summary>
		/// Serializer for u_status, a single UStatusObject and the last of the four non-array
		/// members; key "u_status", array-form position 26 (item26).
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.User.UStatus.UStatusObject> _serializer27;

		/// <summary>
		/// Array serializer for u_story_backstage_episode; key "u_story_backstage_episode",
		/// array-form position 27, local item27.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.User.UStoryBackstageEpisode.UStoryBackstageEpisodeObject[]> _serializer28;

		/// <summary>
		/// Array serializer for u_story_camp_backstage; key "u_story_camp_backstage", array-form
		/// position 28, local item28.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.User.UStoryCampBackstage.UStoryCampBackstageObject[]> _serializer29;

		/// <summary>
		/// Array serializer for u_story_cross_backstage; key "u_story_cross_backstage", array-form
		/// position 29, local item29.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.User.UStoryCrossBackstage.UStoryCrossBackstageObject[]> _serializer30;

		/// <summary>
		/// Array serializer for u_story_episode; key "u_story_episode", array-form position 30,
		/// local item30.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.User.UStoryEpisode.UStoryEpisodeObject[]> _serializer31;

		/// <summary>
		/// Array serializer for u_story_event_episode; key "u_story_event_episode", array-form
		/// position 31, local item31.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.User.UStoryEventEpisode.UStoryEventEpisodeObject[]> _serializer32;

		/// <summary>
		/// Array serializer for u_story_program_lesson_episode; key
		/// "u_story_program_lesson_episode", array-form position 32, local item32.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.User.UStoryProgramLessonEpisode.UStoryProgramLessonEpisodeObject[]> _serializer33;

		/// <summary>
		/// Array serializer for u_task_daily; key "u_task_daily", array-form position 33, local
		/// item33.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.User.UTaskDaily.UTaskDailyObject[]> _serializer34;

		/// <summary>
		/// Array serializer for u_task_limited; key "u_task_limited", array-form position 34, local
		/// item34.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.User.UTaskLimited.UTaskLimitedObject[]> _serializer35;

		/// <summary>
		/// Array serializer for u_task_rookie; key "u_task_rookie", array-form position 35, local
		/// item35.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.User.UTaskRookie.UTaskRookieObject[]> _serializer36;

		/// <summary>
		/// Array serializer for u_task_weekly; key "u_task_weekly", array-form position 36, local
		/// item36.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.User.UTaskWeekly.UTaskWeeklyObject[]> _serializer37;

		/// <summary>
		/// Array serializer for u_title; key "u_title", array-form position 37, local item37.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.User.UTitle.UTitleObject[]> _serializer38;

		/// <summary>
		/// Array serializer for u_voice; key "u_voice", array-form position 38, local item38.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.User.UVoice.UVoiceObject[]> _serializer39;

		/// <summary>
		/// Array serializer for u_workspot, the last member: key "u_workspot", array-form position
		/// 39 (item39). It is the first name tested in the map branch.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.User.UWorkspot.UWorkspotObject[]> _serializer40;

		/// <summary>
		/// Resolves every member serializer from the given context before any data is handled, so
		/// the pack and unpack paths only call cached instances. No polymorphism schema is supplied
		/// for any member, so each serializer is picked from the declared member type alone.
		/// </summary>
		public Comm_Core_Api_GenericObjects_Others_ItemSaveInfo_ItemSaveInfoObjectSerializer(global::MsgPack.Serialization.SerializationContext context) : 
				base(context) {
			// Each schemaN local below follows the same two steps: declare it with default, then
			// set it explicitly to null. None is ever non-null, so all 41 GetSerializer calls pass
			// a null schema.
			global::MsgPack.Serialization.PolymorphismSchema schema0 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			// Fetched first, as _serializer0. PackToCore writes all 40 keys through it, one before
			// each member value.
			this._serializer0 = context.GetSerializer<string>(schema0);
			global::MsgPack.Serialization.PolymorphismSchema schema1 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			// Array members are requested as whole array types such as UCardObject[]. Handling of
			// the elements is therefore left to whichever serializer the context returns for that
			// array type.
			this._serializer1 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.User.UCard.UCardObject[]>(schema1);
			global::MsgPack.Serialization.PolymorphismSchema schema2 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema2 = null;
			this._serializer2 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.User.UCardAlbum.UCardAlbumObject[]>(schema2);
			global::MsgPack.Serialization.PolymorphismSchema schema3 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema3 = null;
			this._serializer3 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.User.UCardIntimacy.UCardIntimacyObject[]>(schema3);
			global::MsgPack.Serialization.PolymorphismSchema schema4 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema4 = null;
			this._serializer4 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.User.UCardMaterial.UCardMaterialObject[]>(schema4);
			global::MsgPack.Serialization.PolymorphismSchema schema5 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema5 = null;
			this._serializer5 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.User.UChara.UCharaObject[]>(schema5);
			global::MsgPack.Serialization.PolymorphismSchema schema6 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema6 = null;
			this._serializer6 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.User.UCheerPoint.UCheerPointObject[]>(schema6);
			global::MsgPack.Serialization.PolymorphismSchema schema7 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema7 = null;
			// u_continue is one of four members typed as a single object rather than an array; the
			// others are u_mypage_announce, u_option and u_status. Its serializer is requested for
			// UContinueObject itself.
			this._serializer7 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.User.UContinue.UContinueObject>(schema7);
			global::MsgPack.Serialization.PolymorphismSchema schema8 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema8 = null;
			this._serializer8 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.User.UEvent.UEventObject[]>(schema8);
			global::MsgPack.Serialization.PolymorphismSchema schema9 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema9 = null;
			this._serializer9 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.User.UEventCheerPlace.UEventCheerPlaceObject[]>(schema9);
			global::MsgPack.Serialization.PolymorphismSchema schema10 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema10 = null;
			this._serializer10 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.User.UEventKamepon.UEventKameponObject[]>(schema10);
			global::MsgPack.Serialization.PolymorphismSchema schema11 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema11 = null;
			this._serializer11 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.User.UEventKameponSheet.UEventKameponSheetObject[]>(schema11);
			global::MsgPack.Serialization.PolymorphismSchema schema12 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema12 = null;
			this._serializer12 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.User.UEventOutingSpot.UEventOutingSpotObject[]>(schema12);
			global::MsgPack.Serialization.PolymorphismSchema schema13 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema13 = null;
			this._serializer13 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.User.UEventTrainingCard.UEventTrainingCardObject[]>(schema13);
			global::MsgPack.Serialization.PolymorphismSchema schema14 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema14 = null;
			this._serializer14 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.User.UExchange.UExchangeObject[]>(schema14);
			global::MsgPack.Serialization.PolymorphismSchema schema15 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema15 = null;
			this._serializer15 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.User.UItem.UItemObject[]>(schema15);
			global::MsgPack.Serialization.PolymorphismSchema schema16 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema16 = null;
			this._serializer16 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.User.UMusic.UMusicObject[]>(schema16);
			global::MsgPack.Serialization.PolymorphismSchema schema17 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema17 = null;
			// u_mypage_announce, like u_option on the next lookup, is requested as a single object
			// type. Its value is packed and unpacked as one item, not a list.
			this._serializer17 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.User.UMypageAnnounce.UMypageAnnounceObject>(schema17);
			global::MsgPack.Serialization.PolymorphismSchema schema18 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema18 = null;
			this._serializer18 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.User.UOption.UOptionObject>(schema18);
			global::MsgPack.Serialization.PolymorphismSchema schema19 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema19 = null;
			this._serializer19 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.User.UProduct.UProductObject[]>(schema19);
			global::MsgPack.Serialization.PolymorphismSchema schema20 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema20 = null;
			this._serializer20 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.User.UProductBonus.UProductBonusObject[]>(schema20);
			global::MsgPack.Serialization.PolymorphismSchema schema21 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema21 = null;
			this._serializer21 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.User.UProgram.UProgramObject[]>(schema21);
			global::MsgPack.Serialization.PolymorphismSchema schema22 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema22 = null;
			this._serializer22 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.User.UProgramEtude.UProgramEtudeObject[]>(schema22);
			global::MsgPack.Serialization.PolymorphismSchema schema23 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema23 = null;
			this._serializer23 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.User.UProgramLesson.UProgramLessonObject[]>(schema23);
			global::MsgPack.Serialization.PolymorphismSchema schema24 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema24 = null;
			this._serializer24 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.User.UProgramOuting.UProgramOutingObject[]>(schema24);
			global::MsgPack.Serialization.PolymorphismSchema schema25 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema25 = null;
			this._serializer25 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.User.UProgramPerformance.UProgramPerformanceObject[]>(schema25);
			global::MsgPack.Serialization.PolymorphismSchema schema26 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema26 = null;
			this._serializer26 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.User.UScoutExtend.UScoutExtendObject[]>(schema26);
			global::MsgPack.Serialization.PolymorphismSchema schema27 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema27 = null;
			// u_status gets a single-object serializer. Fields 28 onward return to array types.
			this._serializer27 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.User.UStatus.UStatusObject>(schema27);
			global::MsgPack.Serialization.PolymorphismSchema schema28 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema28 = null;
			this._serializer28 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.User.UStoryBackstageEpisode.UStoryBackstageEpisodeObject[]>(schema28);
			global::MsgPack.Serialization.PolymorphismSchema schema29 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema29 = null;
			this._serializer29 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.User.UStoryCampBackstage.UStoryCampBackstageObject[]>(schema29);
			global::MsgPack.Serialization.PolymorphismSchema schema30 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema30 = null;
			this._serializer30 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.User.UStoryCrossBackstage.UStoryCrossBackstageObject[]>(schema30);
			global::MsgPack.Serialization.PolymorphismSchema schema31 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema31 = null;
			this._serializer31 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.User.UStoryEpisode.UStoryEpisodeObject[]>(schema31);
			global::MsgPack.Serialization.PolymorphismSchema schema32 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema32 = null;
			this._serializer32 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.User.UStoryEventEpisode.UStoryEventEpisodeObject[]>(schema32);
			global::MsgPack.Serialization.PolymorphismSchema schema33 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema33 = null;
			this._serializer33 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.User.UStoryProgramLessonEpisode.UStoryProgramLessonEpisodeObject[]>(schema33);
			global::MsgPack.Serialization.PolymorphismSchema schema34 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema34 = null;
			this._serializer34 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.User.UTaskDaily.UTaskDailyObject[]>(schema34);
			global::MsgPack.Serialization.PolymorphismSchema schema35 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema35 = null;
			this._serializer35 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.User.UTaskLimited.UTaskLimitedObject[]>(schema35);
			global::MsgPack.Serialization.PolymorphismSchema schema36 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema36 = null;
			this._serializer36 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.User.UTaskRookie.UTaskRookieObject[]>(schema36);
			global::MsgPack.Serialization.PolymorphismSchema schema37 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema37 = null;
			this._serializer37 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.User.UTaskWeekly.UTaskWeeklyObject[]>(schema37);
			global::MsgPack.Serialization.PolymorphismSchema schema38 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema38 = null;
			this._serializer38 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.User.UTitle.UTitleObject[]>(schema38);
			global::MsgPack.Serialization.PolymorphismSchema schema39 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema39 = null;
			this._serializer39 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.User.UVoice.UVoiceObject[]>(schema39);
			global::MsgPack.Serialization.PolymorphismSchema schema40 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema40 = null;
			// The last member serializer. The numbering set up here, with _serializerN serving
			// member position N-1, is relied on by PackToCore and by both unpack branches.
			// Renumbering a field means changing it in all three places.
			this._serializer40 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.User.UWorkspot.UWorkspotObject[]>(schema40);
		}

		/// <summary>
		/// Writes objectTree as a MessagePack map of 40 key/value pairs, in a fixed order from
		/// u_card to u_workspot. Member values go to their serializers as they are, without null
		/// checks, so what is written for a null member is decided by that member's serializer.
		/// </summary>
		protected override void PackToCore(global::MsgPack.Packer packer, global::Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject objectTree) {
			// The header count must equal the number of key/value pairs written below. Adding or
			// removing a member without updating 40 yields a map whose header disagrees with its
			// contents. Worked count: 40 pairs means 80 values follow this header.
			packer.PackMapHeader(40);
			// Keys go through the context's string serializer rather than a direct packer call.
			// Each key is immediately followed by its value, because a map reader expects strict
			// key, value alternation.
			this._serializer0.PackTo(packer, "u_card");
			// The u_card value follows its key with nothing in between. Inserting another write
			// here would shift every following key into a value slot.
			this._serializer1.PackTo(packer, objectTree.u_card);
			this._serializer0.PackTo(packer, "u_card_album");
			this._serializer2.PackTo(packer, objectTree.u_card_album);
			this._serializer0.PackTo(packer, "u_card_intimacy");
			this._serializer3.PackTo(packer, objectTree.u_card_intimacy);
			this._serializer0.PackTo(packer, "u_card_material");
			this._serializer4.PackTo(packer, objectTree.u_card_material);
			this._serializer0.PackTo(packer, "u_chara");
			this._serializer5.PackTo(packer, objectTree.u_chara);
			this._serializer0.PackTo(packer, "u_cheer_point");
			this._serializer6.PackTo(packer, objectTree.u_cheer_point);
			this._serializer0.PackTo(packer, "u_continue");
			// u_continue is written as a single UContinueObject, so its value is one object where
			// its neighbours are arrays.
			this._serializer7.PackTo(packer, objectTree.u_continue);
			this._serializer0.PackTo(packer, "u_event");
			this._serializer8.PackTo(packer, objectTree.u_event);
			this._serializer0.PackTo(packer, "u_event_cheer_place");
			this._serializer9.PackTo(packer, objectTree.u_event_cheer_place);
			this._serializer0.PackTo(packer, "u_event_kamepon");
			this._serializer10.PackTo(packer, objectTree.u_event_kamepon);
			this._serializer0.PackTo(packer, "u_event_kamepon_sheet");
			this._serializer11.PackTo(packer, objectTree.u_event_kamepon_sheet);
			// The pair order matches the array-form positions that UnpackFromCore reads. For
			// example, u_event_outing_spot is the twelfth pair here and array position 11 there.
			this._serializer0.PackTo(packer, "u_event_outing_spot");
			this._serializer12.PackTo(packer, objectTree.u_event_outing_spot);
			this._serializer0.PackTo(packer, "u_event_training_card");
			this._serializer13.PackTo(packer, objectTree.u_event_training_card);
			this._serializer0.PackTo(packer, "u_exchange");
			this._serializer14.PackTo(packer, objectTree.u_exchange);
			this._serializer0.PackTo(packer, "u_item");
			this._serializer15.PackTo(packer, objectTree.u_item);
			this._serializer0.PackTo(packer, "u_music");
			this._serializer16.PackTo(packer, objectTree.u_music);
			this._serializer0.PackTo(packer, "u_mypage_announce");
			// u_mypage_announce is packed as one object through _serializer17, not as a list.
			this._serializer17.PackTo(packer, objectTree.u_mypage_announce);
			this._serializer0.PackTo(packer, "u_option");
			// u_option is also a single object, written through _serializer18.
			this._serializer18.PackTo(packer, objectTree.u_option);
			this._serializer0.PackTo(packer, "u_product");
			this._serializer19.PackTo(packer, objectTree.u_product);
			this._serializer0.PackTo(packer, "u_product_bonus");
			this._serializer20.PackTo(packer, objectTree.u_product_bonus);
			this._serializer0.PackTo(packer, "u_program");
			this._serializer21.PackTo(packer, objectTree.u_program);
			this._serializer0.PackTo(packer, "u_program_etude");
			this._serializer22.PackTo(packer, objectTree.u_program_etude);
			this._serializer0.PackTo(packer, "u_program_lesson");
			this._serializer23.PackTo(packer, objectTree.u_program_lesson);
			this._serializer0.PackTo(packer, "u_program_outing");
			this._serializer24.PackTo(packer, objectTree.u_program_outing);
			this._serializer0.PackTo(packer, "u_program_performance");
			this._serializer25.PackTo(packer, objectTree.u_program_performance);
			this._serializer0.PackTo(packer, "u_scout_extend");
			this._serializer26.PackTo(packer, objectTree.u_scout_extend);
			this._serializer0.PackTo(packer, "u_status");
			// u_status, the last single-object member, is written through _serializer27.
			this._serializer27.PackTo(packer, objectTree.u_status);
			this._serializer0.PackTo(packer, "u_story_backstage_episode");
			this._serializer28.PackTo(packer, objectTree.u_story_backstage_episode);
			this._serializer0.PackTo(packer, "u_story_camp_backstage");
			this._serializer29.PackTo(packer, objectTree.u_story_camp_backstage);
			this._serializer0.PackTo(packer, "u_story_cross_backstage");
			this._serializer30.PackTo(packer, objectTree.u_story_cross_backstage);
			this._serializer0.PackTo(packer, "u_story_episode");
			this._serializer31.PackTo(packer, objectTree.u_story_episode);
			this._serializer0.PackTo(packer, "u_story_event_episode");
			this._serializer32.PackTo(packer, objectTree.u_story_event_episode);
			this._serializer0.PackTo(packer, "u_story_program_lesson_episode");
			this._serializer33.PackTo(packer, objectTree.u_story_program_lesson_episode);
			this._serializer0.PackTo(packer, "u_task_daily");
			this._serializer34.PackTo(packer, objectTree.u_task_daily);
			this._serializer0.PackTo(packer, "u_task_limited");
			this._serializer35.PackTo(packer, objectTree.u_task_limited);
			this._serializer0.PackTo(packer, "u_task_rookie");
			this._serializer36.PackTo(packer, objectTree.u_task_rookie);
			this._serializer0.PackTo(packer, "u_task_weekly");
			this._serializer37.PackTo(packer, objectTree.u_task_weekly);
			this._serializer0.PackTo(packer, "u_title");
			this._serializer38.PackTo(packer, objectTree.u_title);
			this._serializer0.PackTo(packer, "u_voice");
			this._serializer39.PackTo(packer, objectTree.u_voice);
			this._serializer0.PackTo(packer, "u_workspot");
			// Final pair: u_workspot, array position 39. With it the map holds exactly the 40
			// pairs the header announced.
			this._serializer40.PackTo(packer, objectTree.u_workspot);
		}

		/// <summary>
		/// Builds a new ItemSaveInfoObject from the collection at the unpacker's current position,
		/// which may be an array (read by position) or a map (read by name). Members are assigned
		/// only from values that decode to non-null. Anything missing from the input keeps whatever
		/// the ItemSaveInfoObject constructor gave it.
		/// </summary>
		protected override global::Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject UnpackFromCore(global::MsgPack.Unpacker unpacker) {
			global::Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject result = default(global::Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject);
			// The result is created before any data is read. That is why members the input leaves
			// out end up with the object's initial values instead of staying unset.
			result = new global::Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject();
			// The unpacker is expected to sit on a collection header. An array header selects the
			// positional branch; anything else falls to the else branch and is handled as a map.
			if (unpacker.IsArrayHeader) {
				// nextMemberIndex tracks which member position is considered next, from 0 up to
				// 39. It advances after every member, whether or not a value was read for it.
				int nextMemberIndex = 0;
				int itemsCount = 0;
				// The number of elements the input array declares. Fewer than 40 is accepted, and
				// positions from itemsCount onward are never read. Example: itemsCount 3 fills
				// only u_card, u_card_album and u_card_intimacy.
				itemsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				// item0 starts as null. If position 0 is beyond itemsCount, no read happens and
				// the null check below leaves result.u_card untouched.
				global::Comm.Core.Api.GenericObjects.User.UCard.UCardObject[] item0 = default(global::Comm.Core.Api.GenericObjects.User.UCard.UCardObject[]);
				// Reading only when the position is inside the declared count stops this block
				// from consuming tokens beyond the array's end. Example: itemsCount 0 means this
				// test fails and nothing is read at all.
				if ((nextMemberIndex < itemsCount)) {
					// Read() moves onto the element's first token. False means the stream ended
					// before an element the header promised, and the error names member position
					// 0.
					if ((unpacker.Read() == false)) {
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(0);
					}
					// Scalar tokens, including nil, are passed straight to the member serializer
					// on the same unpacker. Only an array or map header takes the subtree path.
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						item0 = this._serializer1.UnpackFrom(unpacker);
					}
					else {
						global::MsgPack.Unpacker subtreeUnpacker0 = default(global::MsgPack.Unpacker);
						// For a nested array or map, ReadSubtree gives a separate unpacker scoped
						// to that collection. The member serializer then works on just that
						// collection's contents.
						subtreeUnpacker0 = unpacker.ReadSubtree();
						try {
							item0 = this._serializer1.UnpackFrom(subtreeUnpacker0);
						}
						finally {
							// Disposal sits in finally, so it runs whether UnpackFrom returns or
							// throws. The null test covers the case where ReadSubtree returned
							// nothing.
							if ((subtreeUnpacker0 != null)) {
								subtreeUnpacker0.Dispose();
							}
						}
					}
				}
				// A null item is not written back. That happens for a nil value, or when the
				// position lay beyond itemsCount, and either way result.u_card keeps its initial
				// value.
				if ((item0 != null)) {
					result.u_card = item0;
				}
				// Advancing unconditionally keeps every later block aligned with its fixed
				// position. After this line the next block tests position 1 against itemsCount.
				nextMemberIndex = (nextMemberIndex + 1);
				// Position 1 maps to u_card_album through _serializer2. Example: with itemsCount 1
				// this range test fails, item1 stays null, and u_card_album is left as
				// constructed.
				global::Comm.Core.Api.GenericObjects.User.UCardAlbum.UCardAlbumObject[] item1 = default(global::Comm.Core.Api.GenericObjects.User.UCardAlbum.UCardAlbumObject[]);
				if ((nextMemberIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(1);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						item1 = this._serializer2.UnpackFrom(unpacker);
					}
					else {
						global::MsgPack.Unpacker subtreeUnpacker1 = default(global::MsgPack.Unpacker);
						subtreeUnpacker1 = unpacker.ReadSubtree();
						try {
							item1 = this._serializer2.UnpackFrom(subtreeUnpacker1);
						}
						finally {
							if ((subtreeUnpacker1 != null)) {
								subtreeUnpacker1.Dispose();
							}
						}
					}
				}
				if ((item1 != null)) {
					result.u_card_album = item1;
				}
				nextMemberIndex = (nextMemberIndex + 1);
				// Position 2 maps to u_card_intimacy through _serializer3. If the stream ends at
				// this element, the exception carries index 2.
				global::Comm.Core.Api.GenericObjects.User.UCardIntimacy.UCardIntimacyObject[] item2 = default(global::Comm.Core.Api.GenericObjects.User.UCardIntimacy.UCardIntimacyObject[]);
				if ((nextMemberIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(2);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						item2 = this._serializer3.UnpackFrom(unpacker);
					}
					else {
						global::MsgPack.Unpacker subtreeUnpacker2 = default(global::MsgPack.Unpacker);
						subtreeUnpacker2 = unpacker.ReadSubtree();
						try {
							item2 = this._serializer3.UnpackFrom(subtreeUnpacker2);
						}
						finally {
							if ((subtreeUnpacker2 != null)) {
								subtreeUnpacker2.Dispose();
							}
						}
					}
				}
				if ((item2 != null)) {
					result.u_card_intimacy = item2;
				}
				nextMemberIndex = (nextMemberIndex + 1);
				// Position 3 maps to u_card_material through _serializer4. Every block repeats the
				// same steps: range test, Read(), header test, unpack, null check, advance. Only
				// the index, the serializer and the target member change.
				global::Comm.Core.Api.GenericObjects.User.UCardMaterial.UCardMaterialObject[] item3 = default(global::Comm.Core.Api.GenericObjects.User.UCardMaterial.UCardMaterialObject[]);
				if ((nextMemberIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(3);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						item3 = this._serializer4.UnpackFrom(unpacker);
					}
					else {
						global::MsgPack.Unpacker subtreeUnpacker3 = default(global::MsgPack.Unpacker);
						subtreeUnpacker3 = unpacker.ReadSubtree();
						try {
							item3 = this._serializer4.UnpackFrom(subtreeUnpacker3);
						}
						finally {
							if ((subtreeUnpacker3 != null)) {
								subtreeUnpacker3.Dispose();
							}
						}
					}
				}
				if ((item3 != null)) {
					result.u_card_material = item3;
				}
				nextMemberIndex = (nextMemberIndex + 1);
				// Position 4 maps to u_chara through _serializer5. Example: with itemsCount 5 this
				// is the last block that reads, and positions 5 to 39 all fail their range tests.
				global::Comm.Core.Api.GenericObjects.User.UChara.UCharaObject[] item4 = default(global::Comm.Core.Api.GenericObjects.User.UChara.UCharaObject[]);
				if ((nextMemberIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(4);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						item4 = this._serializer5.UnpackFrom(unpacker);
					}
					else {
						global::MsgPack.Unpacker subtreeUnpacker4 = default(global::MsgPack.Unpacker);
						subtreeUnpacker4 = unpacker.ReadSubtree();
						try {
							item4 = this._serializer5.UnpackFrom(subtreeUnpacker4);
						}
						finally {
							if ((subtreeUnpacker4 != null)) {
								subtreeUnpacker4.Dispose();
							}
						}
					}
				}
				if ((item4 != null)) {
					result.u_chara = item4;
				}
				nextMemberIndex = (nextMemberIndex + 1);
				// Position 5 maps to u_cheer_point through _serializer6. Only this element's
				// tokens are consumed here; the header tests look only at the current token.
				global::Comm.Core.Api.GenericObjects.User.UCheerPoint.UCheerPointObject[] item5 = default(global::Comm.Core.Api.GenericObjects.User.UCheerPoint.UCheerPointObject[]);
				if ((nextMemberIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(5);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						item5 = this._serializer6.UnpackFrom(unpacker);
					}
					else {
						global::MsgPack.Unpacker subtreeUnpacker5 = default(global::MsgPack.Unpacker);
						subtreeUnpacker5 = unpacker.ReadSubtree();
						try {
							item5 = this._serializer6.UnpackFrom(subtreeUnpacker5);
						}
						finally {
							if ((subtreeUnpacker5 != null)) {
								subtreeUnpacker5.Dispose();
							}
						}
					}
				}
				if ((item5 != null)) {
					result.u_cheer_point = item5;
				}
				nextMemberIndex = (nextMemberIndex + 1);
				// Position 6 maps to u_continue, a single UContinueObject read through
				// _serializer7. If its element begins with a map or array header, it goes through
				// ReadSubtree just like the array members.
				global::Comm.Core.Api.GenericObjects.User.UContinue.UContinueObject item6 = default(global::Comm.Core.Api.GenericObjects.User.UContinue.UContinueObject);
				if ((nextMemberIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(6);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						item6 = this._serializer7.UnpackFrom(unpacker);
					}
					else {
						global::MsgPack.Unpacker subtreeUnpacker6 = default(global::MsgPack.Unpacker);
						subtreeUnpacker6 = unpacker.ReadSubtree();
						try {
							item6 = this._serializer7.UnpackFrom(subtreeUnpacker6);
						}
						finally {
							if ((subtreeUnpacker6 != null)) {
								subtreeUnpacker6.Dispose();
							}
						}
					}
				}
				if ((item6 != null)) {
					result.u_continue = item6;
				}
				nextMemberIndex = (nextMemberIndex + 1);
				// Position 7 maps to u_event through _serializer8. Any exception from the member
				// serializer propagates out of UnpackFromCore, and no partially filled result is
				// returned.
				global::Comm.Core.Api.GenericObjects.User.UEvent.UEventObject[] item7 = default(global::Comm.Core.Api.GenericObjects.User.UEvent.UEventObject[]);
				if ((nextMemberIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(7);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						item7 = this._serializer8.UnpackFrom(unpacker);
					}
					else {
						global::MsgPack.Unpacker subtreeUnpacker7 = default(global::MsgPack.Unpacker);
						subtreeUnpacker7 = unpacker.ReadSubtree();
						try {
							item7 = this._serializer8.UnpackFrom(subtreeUnpacker7);
						}
						finally {
							if ((subtreeUnpacker7 != null)) {
								subtreeUnpacker7.Dispose();
							}
						}
					}
				}
				if ((item7 != null)) {
					result.u_event = item7;
				}
				nextMemberIndex = (nextMemberIndex + 1);
				// Position 8 maps to u_event_cheer_place through _serializer9. Its value lands in
				// item8 and, if non-null, in result.u_event_cheer_place.
				global::Comm.Core.Api.GenericObjects.User.UEventCheerPlace.UEventCheerPlaceObject[] item8 = default(global::Comm.Core.Api.GenericObjects.User.UEventCheerPlace.UEventCheerPlaceObject[]);
				if ((nextMemberIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(8);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						item8 = this._serializer9.UnpackFrom(unpacker);
					}
					else {
						global::MsgPack.Unpacker subtreeUnpacker8 = default(global::MsgPack.Unpacker);
						subtreeUnpacker8 = unpacker.ReadSubtree();
						try {
							item8 = this._serializer9.UnpackFrom(subtreeUnpacker8);
						}
						finally {
							if ((subtreeUnpacker8 != null)) {
								subtreeUnpacker8.Dispose();
							}
						}
					}
				}
				if ((item8 != null)) {
					result.u_event_cheer_place = item8;
				}
				nextMemberIndex = (nextMemberIndex + 1);
				// Position 9 maps to u_event_kamepon through _serializer10. This is the first
				// block where the serializer number has two digits; it is still the position plus
				// one.
				global::Comm.Core.Api.GenericObjects.User.UEventKamepon.UEventKameponObject[] item9 = default(global::Comm.Core.Api.GenericObjects.User.UEventKamepon.UEventKameponObject[]);
				if ((nextMemberIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(9);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						item9 = this._serializer10.UnpackFrom(unpacker);
					}
					else {
						global::MsgPack.Unpacker subtreeUnpacker9 = default(global::MsgPack.Unpacker);
						subtreeUnpacker9 = unpacker.ReadSubtree();
						try {
							item9 = this._serializer10.UnpackFrom(subtreeUnpacker9);
						}
						finally {
							if ((subtreeUnpacker9 != null)) {
								subtreeUnpacker9.Dispose();
							}
						}
					}
				}
				if ((item9 != null)) {
					result.u_event_kamepon = item9;
				}
				nextMemberIndex = (nextMemberIndex + 1);
				// Position 10 maps to u_event_kamepon_sheet through _serializer11. A missing
				// element here reports index 10.
				global::Comm.Core.Api.GenericObjects.User.UEventKameponSheet.UEventKameponSheetObject[] item10 = default(global::Comm.Core.Api.GenericObjects.User.UEventKameponSheet.UEventKameponSheetObject[]);
				if ((nextMemberIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(10);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						item10 = this._serializer11.UnpackFrom(unpacker);
					}
					else {
						global::MsgPack.Unpacker subtreeUnpacker10 = default(global::MsgPack.Unpacker);
						subtreeUnpacker10 = unpacker.ReadSubtree();
						try {
							item10 = this._serializer11.UnpackFrom(subtreeUnpacker10);
						}
						finally {
							if ((subtreeUnpacker10 != null)) {
								subtreeUnpacker10.Dispose();
							}
						}
					}
				}
				if ((item10 != null)) {
					result.u_event_kamepon_sheet = item10;
				}
				nextMemberIndex = (nextMemberIndex + 1);
				// Position 11 maps to u_event_outing_spot through _serializer12. Example: with
				// itemsCount 12 this is the last element read, and positions 12 to 39 keep their
				// initial values.
				global::Comm.Core.Api.GenericObjects.User.UEventOutingSpot.UEventOutingSpotObject[] item11 = default(global::Comm.Core.Api.GenericObjects.User.UEventOutingSpot.UEventOutingSpotObject[]);
				if ((nextMemberIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(11);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						item11 = this._serializer12.UnpackFrom(unpacker);
					}
					else {
						global::MsgPack.Unpacker subtreeUnpacker11 = default(global::MsgPack.Unpacker);
						subtreeUnpacker11 = unpacker.ReadSubtree();
						try {
							item11 = this._serializer12.UnpackFrom(subtreeUnpacker11);
						}
						finally {
							if ((subtreeUnpacker11 != null)) {
								subtreeUnpacker11.Dispose();
							}
						}
					}
				}
				if ((item11 != null)) {
					result.u_event_outing_spot = item11;
				}
				nextMemberIndex = (nextMemberIndex + 1);
				// Position 12 maps to u_event_training_card through _serializer13, the last of the
				// u_event_* members in this order.
				global::Comm.Core.Api.GenericObjects.User.UEventTrainingCard.UEventTrainingCardObject[] item12 = default(global::Comm.Core.Api.GenericObjects.User.UEventTrainingCard.UEventTrainingCardObject[]);
				if ((nextMemberIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(12);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						item12 = this._serializer13.UnpackFrom(unpacker);
					}
					else {
						global::MsgPack.Unpacker subtreeUnpacker12 = default(global::MsgPack.Unpacker);
						subtreeUnpacker12 = unpacker.ReadSubtree();
						try {
							item12 = this._serializer13.UnpackFrom(subtreeUnpacker12);
						}
						finally {
							if ((subtreeUnpacker12 != null)) {
								subtreeUnpacker12.Dispose();
							}
						}
					}
				}
				if ((item12 != null)) {
					result.u_event_training_card = item12;
				}
				nextMemberIndex = (nextMemberIndex + 1);
				// Position 13 maps to u_exchange through _serializer14. If its element is nil, the
				// scalar path is taken and the member is left unchanged.
				global::Comm.Core.Api.GenericObjects.User.UExchange.UExchangeObject[] item13 = default(global::Comm.Core.Api.GenericObjects.User.UExchange.UExchangeObject[]);
				if ((nextMemberIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(13);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						item13 = this._serializer14.UnpackFrom(unpacker);
					}
					else {
						global::MsgPack.Unpacker subtreeUnpacker13 = default(global::MsgPack.Unpacker);
						subtreeUnpacker13 = unpacker.ReadSubtree();
						try {
							item13 = this._serializer14.UnpackFrom(subtreeUnpacker13);
						}
						finally {
							if ((subtreeUnpacker13 != null)) {
								subtreeUnpacker13.Dispose();
							}
						}
					}
				}
				if ((item13 != null)) {
					result.u_exchange = item13;
				}
				nextMemberIndex = (nextMemberIndex + 1);
				// Position 14 maps to u_item through _serializer15. The subtree unpacker for this
				// element is scoped to it alone.
				global::Comm.Core.Api.GenericObjects.User.UItem.UItemObject[] item14 = default(global::Comm.Core.Api.GenericObjects.User.UItem.UItemObject[]);
				if ((nextMemberIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(14);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						item14 = this._serializer15.UnpackFrom(unpacker);
					}
					else {
						global::MsgPack.Unpacker subtreeUnpacker14 = default(global::MsgPack.Unpacker);
						subtreeUnpacker14 = unpacker.ReadSubtree();
						try {
							item14 = this._serializer15.UnpackFrom(subtreeUnpacker14);
						}
						finally {
							if ((subtreeUnpacker14 != null)) {
								subtreeUnpacker14.Dispose();
							}
						}
					}
				}
				if ((item14 != null)) {
					result.u_item = item14;
				}
				nextMemberIndex = (nextMemberIndex + 1);
				// Position 15 maps to u_music through _serializer16. The range test against
				// itemsCount comes before Read(), so a short array never causes an extra Read().
				global::Comm.Core.Api.GenericObjects.User.UMusic.UMusicObject[] item15 = default(global::Comm.Core.Api.GenericObjects.User.UMusic.UMusicObject[]);
				if ((nextMemberIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(15);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						item15 = this._serializer16.UnpackFrom(unpacker);
					}
					else {
						global::MsgPack.Unpacker subtreeUnpacker15 = default(global::MsgPack.Unpacker);
						subtreeUnpacker15 = unpacker.ReadSubtree();
						try {
							item15 = this._serializer16.UnpackFrom(subtreeUnpacker15);
						}
						finally {
							if ((subtreeUnpacker15 != null)) {
								subtreeUnpacker15.Dispose();
							}
						}
					}
				}
				if ((item15 != null)) {
					result.u_music = item15;
				}
				nextMemberIndex = (nextMemberIndex + 1);
				// Position 16 maps to u_mypage_announce, a single UMypageAnnounceObject read
				// through _serializer17.
				global::Comm.Core.Api.GenericObjects.User.UMypageAnnounce.UMypageAnnounceObject item16 = default(global::Comm.Core.Api.GenericObjects.User.UMypageAnnounce.UMypageAnnounceObject);
				if ((nextMemberIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(16);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						item16 = this._serializer17.UnpackFrom(unpacker);
					}
					else {
						global::MsgPack.Unpacker subtreeUnpacker16 = default(global::MsgPack.Unpacker);
						subtreeUnpacker16 = unpacker.ReadSubtree();
						try {
							item16 = this._serializer17.UnpackFrom(subtreeUnpacker16);
						}
						finally {
							if ((subtreeUnpacker16 != null)) {
								subtreeUnpacker16.Dispose();
							}
						}
					}
				}
				if ((item16 != null)) {
					result.u_mypage_announce = item16;
				}
				nextMemberIndex = (nextMemberIndex + 1);
				// Position 17 maps to u_option, a single UOptionObject read through _serializer18.
				global::Comm.Core.Api.GenericObjects.User.UOption.UOptionObject item17 = default(global::Comm.Core.Api.GenericObjects.User.UOption.UOptionObject);
				if ((nextMemberIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(17);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						item17 = this._serializer18.UnpackFrom(unpacker);
					}
					else {
						global::MsgPack.Unpacker subtreeUnpacker17 = default(global::MsgPack.Unpacker);
						subtreeUnpacker17 = unpacker.ReadSubtree();
						try {
							item17 = this._serializer18.UnpackFrom(subtreeUnpacker17);
						}
						finally {
							if ((subtreeUnpacker17 != null)) {
								subtreeUnpacker17.Dispose();
							}
						}
					}
				}
				if ((item17 != null)) {
					result.u_option = item17;
				}
				nextMemberIndex = (nextMemberIndex + 1);
				// Position 18 maps to u_product through _serializer19. Arrays written with
				// positions in a different order would put values into the wrong members here,
				// because nothing is checked by name in this branch.
				global::Comm.Core.Api.GenericObjects.User.UProduct.UProductObject[] item18 = default(global::Comm.Core.Api.GenericObjects.User.UProduct.UProductObject[]);
				if ((nextMemberIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(18);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						item18 = this._serializer19.UnpackFrom(unpacker);
					}
					else {
						global::MsgPack.Unpacker subtreeUnpacker18 = default(global::MsgPack.Unpacker);
						subtreeUnpacker18 = unpacker.ReadSubtree();
						try {
							item18 = this._serializer19.UnpackFrom(subtreeUnpacker18);
						}
						finally {
							if ((subtreeUnpacker18 != null)) {
								subtreeUnpacker18.Dispose();
							}
						}
					}
				}
				if ((item18 != null)) {
					result.u_product = item18;
				}
				nextMemberIndex = (nextMemberIndex + 1);
				// Position 19 maps to u_product_bonus through _serializer20. Example: with
				// itemsCount 20 this is the last block that reads.
				global::Comm.Core.Api.GenericObjects.User.UProductBonus.UProductBonusObject[] item19 = default(global::Comm.Core.Api.GenericObjects.User.UProductBonus.UProductBonusObject[]);
				if ((nextMemberIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(19);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						item19 = this._serializer20.UnpackFrom(unpacker);
					}
					else {
						global::MsgPack.Unpacker subtreeUnpacker19 = default(global::MsgPack.Unpacker);
						subtreeUnpacker19 = unpacker.ReadSubtree();
						try {
							item19 = this._serializer20.UnpackFrom(subtreeUnpacker19);
						}
						finally {
							if ((subtreeUnpacker19 != null)) {
								subtreeUnpacker19.Dispose();
							}
						}
					}
				}
				if ((item19 != null)) {
					result.u_product_bonus = item19;
				}
				nextMemberIndex = (nextMemberIndex + 1);
				// Position 20 maps to u_program through _serializer21, the first of five
				// consecutive u_program members.
				global::Comm.Core.Api.GenericObjects.User.UProgram.UProgramObject[] item20 = default(global::Comm.Core.Api.GenericObjects.User.UProgram.UProgramObject[]);
				if ((nextMemberIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(20);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						item20 = this._serializer21.UnpackFrom(unpacker);
					}
					else {
						global::MsgPack.Unpacker subtreeUnpacker20 = default(global::MsgPack.Unpacker);
						subtreeUnpacker20 = unpacker.ReadSubtree();
						try {
							item20 = this._serializer21.UnpackFrom(subtreeUnpacker20);
						}
						finally {
							if ((subtreeUnpacker20 != null)) {
								subtreeUnpacker20.Dispose();
							}
						}
					}
				}
				if ((item20 != null)) {
					result.u_program = item20;
				}
				nextMemberIndex = (nextMemberIndex + 1);
				// Position 21 maps to u_program_etude through _serializer22.
				global::Comm.Core.Api.GenericObjects.User.UProgramEtude.UProgramEtudeObject[] item21 = default(global::Comm.Core.Api.GenericObjects.User.UProgramEtude.UProgramEtudeObject[]);
				if ((nextMemberIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(21);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						item21 = this._serializer22.UnpackFrom(unpacker);
					}
					else {
						global::MsgPack.Unpacker subtreeUnpacker21 = default(global::MsgPack.Unpacker);
						subtreeUnpacker21 = unpacker.ReadSubtree();
						try {
							item21 = this._serializer22.UnpackFrom(subtreeUnpacker21);
						}
						finally {
							if ((subtreeUnpacker21 != null)) {
								subtreeUnpacker21.Dispose();
							}
						}
					}
				}
				if ((item21 != null)) {
					result.u_program_etude = item21;
				}
				nextMemberIndex = (nextMemberIndex + 1);
				// Position 22 maps to u_program_lesson through _serializer23. A missing element
				// reports index 22.
				global::Comm.Core.Api.GenericObjects.User.UProgramLesson.UProgramLessonObject[] item22 = default(global::Comm.Core.Api.GenericObjects.User.UProgramLesson.UProgramLessonObject[]);
				if ((nextMemberIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(22);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						item22 = this._serializer23.UnpackFrom(unpacker);
					}
					else {
						global::MsgPack.Unpacker subtreeUnpacker22 = default(global::MsgPack.Unpacker);
						subtreeUnpacker22 = unpacker.ReadSubtree();
						try {
							item22 = this._serializer23.UnpackFrom(subtreeUnpacker22);
						}
						finally {
							if ((subtreeUnpacker22 != null)) {
								subtreeUnpacker22.Dispose();
							}
						}
					}
				}
				if ((item22 != null)) {
					result.u_program_lesson = item22;
				}
				nextMemberIndex = (nextMemberIndex + 1);
				// Position 23 maps to u_program_outing through _serializer24.
				global::Comm.Core.Api.GenericObjects.User.UProgramOuting.UProgramOutingObject[] item23 = default(global::Comm.Core.Api.GenericObjects.User.UProgramOuting.UProgramOutingObject[]);
				if ((nextMemberIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(23);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						item23 = this._serializer24.UnpackFrom(unpacker);
					}
					else {
						global::MsgPack.Unpacker subtreeUnpacker23 = default(global::MsgPack.Unpacker);
						subtreeUnpacker23 = unpacker.ReadSubtree();
						try {
							item23 = this._serializer24.UnpackFrom(subtreeUnpacker23);
						}
						finally {
							if ((subtreeUnpacker23 != null)) {
								subtreeUnpacker23.Dispose();
							}
						}
					}
				}
				if ((item23 != null)) {
					result.u_program_outing = item23;
				}
				nextMemberIndex = (nextMemberIndex + 1);
				// Position 24 maps to u_program_performance through _serializer25, the last of the
				// u_program members.
				global::Comm.Core.Api.GenericObjects.User.UProgramPerformance.UProgramPerformanceObject[] item24 = default(global::Comm.Core.Api.GenericObjects.User.UProgramPerformance.UProgramPerformanceObject[]);
				if ((nextMemberIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(24);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						item24 = this._serializer25.UnpackFrom(unpacker);
					}
					else {
						global::MsgPack.Unpacker subtreeUnpacker24 = default(global::MsgPack.Unpacker);
						subtreeUnpacker24 = unpacker.ReadSubtree();
						try {
							item24 = this._serializer25.UnpackFrom(subtreeUnpacker24);
						}
						finally {
							if ((subtreeUnpacker24 != null)) {
								subtreeUnpacker24.Dispose();
							}
						}
					}
				}
				if ((item24 != null)) {
					result.u_program_performance = item24;
				}
				nextMemberIndex = (nextMemberIndex + 1);
				// Position 25 maps to u_scout_extend through _serializer26.
				global::Comm.Core.Api.GenericObjects.User.UScoutExtend.UScoutExtendObject[] item25 = default(global::Comm.Core.Api.GenericObjects.User.UScoutExtend.UScoutExtendObject[]);
				if ((nextMemberIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(25);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						item25 = this._serializer26.UnpackFrom(unpacker);
					}
					else {
						global::MsgPack.Unpacker subtreeUnpacker25 = default(global::MsgPack.Unpacker);
						subtreeUnpacker25 = unpacker.ReadSubtree();
						try {
							item25 = this._serializer26.UnpackFrom(subtreeUnpacker25);
						}
						finally {
							if ((subtreeUnpacker25 != null)) {
								subtreeUnpacker25.Dispose();
							}
						}
					}
				}
				if ((item25 != null)) {
					result.u_scout_extend = item25;
				}
				nextMemberIndex = (nextMemberIndex + 1);
				// Position 26 maps to u_status, a single UStatusObject read through _serializer27.
				// It is the last non-array member in positional order.
				global::Comm.Core.Api.GenericObjects.User.UStatus.UStatusObject item26 = default(global::Comm.Core.Api.GenericObjects.User.UStatus.UStatusObject);
				if ((nextMemberIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(26);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						item26 = this._serializer27.UnpackFrom(unpacker);
					}
					else {
						global::MsgPack.Unpacker subtreeUnpacker26 = default(global::MsgPack.Unpacker);
						subtreeUnpacker26 = unpacker.ReadSubtree();
						try {
							item26 = this._serializer27.UnpackFrom(subtreeUnpacker26);
						}
						finally {
							if ((subtreeUnpacker26 != null)) {
								subtreeUnpacker26.Dispose();
							}
						}
					}
				}
				if ((item26 != null)) {
					result.u_status = item26;
				}
				nextMemberIndex = (nextMemberIndex + 1);
				// Position 27 maps to u_story_backstage_episode through _serializer28, the first
				// of six u_story_* members.
				global::Comm.Core.Api.GenericObjects.User.UStoryBackstageEpisode.UStoryBackstageEpisodeObject[] item27 = default(global::Comm.Core.Api.GenericObjects.User.UStoryBackstageEpisode.UStoryBackstageEpisodeObject[]);
				if ((nextMemberIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(27);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						item27 = this._serializer28.UnpackFrom(unpacker);
					}
					else {
						global::MsgPack.Unpacker subtreeUnpacker27 = default(global::MsgPack.Unpacker);
						subtreeUnpacker27 = unpacker.ReadSubtree();
						try {
							item27 = this._serializer28.UnpackFrom(subtreeUnpacker27);
						}
						finally {
							if ((subtreeUnpacker27 != null)) {
								subtreeUnpacker27.Dispose();
							}
						}
					}
				}
				if ((item27 != null)) {
					result.u_story_backstage_episode = item27;
				}
				nextMemberIndex = (nextMemberIndex + 1);
				// Position 28 maps to u_story_camp_backstage through _serializer29.
				global::Comm.Core.Api.GenericObjects.User.UStoryCampBackstage.UStoryCampBackstageObject[] item28 = default(global::Comm.Core.Api.GenericObjects.User.UStoryCampBackstage.UStoryCampBackstageObject[]);
				if ((nextMemberIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(28);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						item28 = this._serializer29.UnpackFrom(unpacker);
					}
					else {
						global::MsgPack.Unpacker subtreeUnpacker28 = default(global::MsgPack.Unpacker);
						subtreeUnpacker28 = unpacker.ReadSubtree();
						try {
							item28 = this._serializer29.UnpackFrom(subtreeUnpacker28);
						}
						finally {
							if ((subtreeUnpacker28 != null)) {
								subtreeUnpacker28.Dispose();
							}
						}
					}
				}
				if ((item28 != null)) {
					result.u_story_camp_backstage = item28;
				}
				nextMemberIndex = (nextMemberIndex + 1);
				// Position 29 maps to u_story_cross_backstage through _serializer30. Example: with
				// itemsCount 30 this is the final element read.
				global::Comm.Core.Api.GenericObjects.User.UStoryCrossBackstage.UStoryCrossBackstageObject[] item29 = default(global::Comm.Core.Api.GenericObjects.User.UStoryCrossBackstage.UStoryCrossBackstageObject[]);
				if ((nextMemberIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(29);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						item29 = this._serializer30.UnpackFrom(unpacker);
					}
					else {
						global::MsgPack.Unpacker subtreeUnpacker29 = default(global::MsgPack.Unpacker);
						subtreeUnpacker29 = unpacker.ReadSubtree();
						try {
							item29 = this._serializer30.UnpackFrom(subtreeUnpacker29);
						}
						finally {
							if ((subtreeUnpacker29 != null)) {
								subtreeUnpacker29.Dispose();
							}
						}
					}
				}
				if ((item29 != null)) {
					result.u_story_cross_backstage = item29;
				}
				nextMemberIndex = (nextMemberIndex + 1);
				// Position 30 maps to u_story_episode through _serializer31.
				global::Comm.Core.Api.GenericObjects.User.UStoryEpisode.UStoryEpisodeObject[] item30 = default(global::Comm.Core.Api.GenericObjects.User.UStoryEpisode.UStoryEpisodeObject[]);
				if ((nextMemberIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(30);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						item30 = this._serializer31.UnpackFrom(unpacker);
					}
					else {
						global::MsgPack.Unpacker subtreeUnpacker30 = default(global::MsgPack.Unpacker);
						subtreeUnpacker30 = unpacker.ReadSubtree();
						try {
							item30 = this._serializer31.UnpackFrom(subtreeUnpacker30);
						}
						finally {
							if ((subtreeUnpacker30 != null)) {
								subtreeUnpacker30.Dispose();
							}
						}
					}
				}
				if ((item30 != null)) {
					result.u_story_episode = item30;
				}
				nextMemberIndex = (nextMemberIndex + 1);
				// Position 31 maps to u_story_event_episode through _serializer32.
				global::Comm.Core.Api.GenericObjects.User.UStoryEventEpisode.UStoryEventEpisodeObject[] item31 = default(global::Comm.Core.Api.GenericObjects.User.UStoryEventEpisode.UStoryEventEpisodeObject[]);
				if ((nextMemberIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(31);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						item31 = this._serializer32.UnpackFrom(unpacker);
					}
					else {
						global::MsgPack.Unpacker subtreeUnpacker31 = default(global::MsgPack.Unpacker);
						subtreeUnpacker31 = unpacker.ReadSubtree();
						try {
							item31 = this._serializer32.UnpackFrom(subtreeUnpacker31);
						}
						finally {
							if ((subtreeUnpacker31 != null)) {
								subtreeUnpacker31.Dispose();
							}
						}
					}
				}
				if ((item31 != null)) {
					result.u_story_event_episode = item31;
				}
				nextMemberIndex = (nextMemberIndex + 1);
				// Position 32 maps to u_story_program_lesson_episode through _serializer33, the
				// last u_story_* member.
				global::Comm.Core.Api.GenericObjects.User.UStoryProgramLessonEpisode.UStoryProgramLessonEpisodeObject[] item32 = default(global::Comm.Core.Api.GenericObjects.User.UStoryProgramLessonEpisode.UStoryProgramLessonEpisodeObject[]);
				if ((nextMemberIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(32);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						item32 = this._serializer33.UnpackFrom(unpacker);
					}
					else {
						global::MsgPack.Unpacker subtreeUnpacker32 = default(global::MsgPack.Unpacker);
						subtreeUnpacker32 = unpacker.ReadSubtree();
						try {
							item32 = this._serializer33.UnpackFrom(subtreeUnpacker32);
						}
						finally {
							if ((subtreeUnpacker32 != null)) {
								subtreeUnpacker32.Dispose();
							}
						}
					}
				}
				if ((item32 != null)) {
					result.u_story_program_lesson_episode = item32;
				}
				nextMemberIndex = (nextMemberIndex + 1);
				// Position 33 maps to u_task_daily through _serializer34, the first of four
				// u_task_* members.
				global::Comm.Core.Api.GenericObjects.User.UTaskDaily.UTaskDailyObject[] item33 = default(global::Comm.Core.Api.GenericObjects.User.UTaskDaily.UTaskDailyObject[]);
				if ((nextMemberIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(33);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						item33 = this._serializer34.UnpackFrom(unpacker);
					}
					else {
						global::MsgPack.Unpacker subtreeUnpacker33 = default(global::MsgPack.Unpacker);
						subtreeUnpacker33 = unpacker.ReadSubtree();
						try {
							item33 = this._serializer34.UnpackFrom(subtreeUnpacker33);
						}
						finally {
							if ((subtreeUnpacker33 != null)) {
								subtreeUnpacker33.Dispose();
							}
						}
					}
				}
				if ((item33 != null)) {
					result.u_task_daily = item33;
				}
				nextMemberIndex = (nextMemberIndex + 1);
				// Position 34 maps to u_task_limited through _serializer35.
				global::Comm.Core.Api.GenericObjects.User.UTaskLimited.UTaskLimitedObject[] item34 = default(global::Comm.Core.Api.GenericObjects.User.UTaskLimited.UTaskLimitedObject[]);
				if ((nextMemberIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(34);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						item34 = this._serializer35.UnpackFrom(unpacker);
					}
					else {
						global::MsgPack.Unpacker subtreeUnpacker34 = default(global::MsgPack.Unpacker);
						subtreeUnpacker34 = unpacker.ReadSubtree();
						try {
							item34 = this._serializer35.UnpackFrom(subtreeUnpacker34);
						}
						finally {
							if ((subtreeUnpacker34 != null)) {
								subtreeUnpacker34.Dispose();
							}
						}
					}
				}
				if ((item34 != null)) {
					result.u_task_limited = item34;
				}
				nextMemberIndex = (nextMemberIndex + 1);
				// Position 35 maps to u_task_rookie through _serializer36.
				global::Comm.Core.Api.GenericObjects.User.UTaskRookie.UTaskRookieObject[] item35 = default(global::Comm.Core.Api.GenericObjects.User.UTaskRookie.UTaskRookieObject[]);
				if ((nextMemberIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(35);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						item35 = this._serializer36.UnpackFrom(unpacker);
					}
					else {
						global::MsgPack.Unpacker subtreeUnpacker35 = default(global::MsgPack.Unpacker);
						subtreeUnpacker35 = unpacker.ReadSubtree();
						try {
							item35 = this._serializer36.UnpackFrom(subtreeUnpacker35);
						}
						finally {
							if ((subtreeUnpacker35 != null)) {
								subtreeUnpacker35.Dispose();
							}
						}
					}
				}
				if ((item35 != null)) {
					result.u_task_rookie = item35;
				}
				nextMemberIndex = (nextMemberIndex + 1);
				// Position 36 maps to u_task_weekly through _serializer37.
				global::Comm.Core.Api.GenericObjects.User.UTaskWeekly.UTaskWeeklyObject[] item36 = default(global::Comm.Core.Api.GenericObjects.User.UTaskWeekly.UTaskWeeklyObject[]);
				if ((nextMemberIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(36);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						item36 = this._serializer37.UnpackFrom(unpacker);
					}
					else {
						global::MsgPack.Unpacker subtreeUnpacker36 = default(global::MsgPack.Unpacker);
						subtreeUnpacker36 = unpacker.ReadSubtree();
						try {
							item36 = this._serializer37.UnpackFrom(subtreeUnpacker36);
						}
						finally {
							if ((subtreeUnpacker36 != null)) {
								subtreeUnpacker36.Dispose();
							}
						}
					}
				}
				if ((item36 != null)) {
					result.u_task_weekly = item36;
				}
				nextMemberIndex = (nextMemberIndex + 1);
				// Position 37 maps to u_title through _serializer38. A missing element reports
				// index 37.
				global::Comm.Core.Api.GenericObjects.User.UTitle.UTitleObject[] item37 = default(global::Comm.Core.Api.GenericObjects.User.UTitle.UTitleObject[]);
				if ((nextMemberIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(37);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						item37 = this._serializer38.UnpackFrom(unpacker);
					}
					else {
						global::MsgPack.Unpacker subtreeUnpacker37 = default(global::MsgPack.Unpacker);
						subtreeUnpacker37 = unpacker.ReadSubtree();
						try {
							item37 = this._serializer38.UnpackFrom(subtreeUnpacker37);
						}
						finally {
							if ((subtreeUnpacker37 != null)) {
								subtreeUnpacker37.Dispose();
							}
						}
					}
				}
				if ((item37 != null)) {
					result.u_title = item37;
				}
				nextMemberIndex = (nextMemberIndex + 1);
				// Position 38 maps to u_voice through _serializer39.
				global::Comm.Core.Api.GenericObjects.User.UVoice.UVoiceObject[] item38 = default(global::Comm.Core.Api.GenericObjects.User.UVoice.UVoiceObject[]);
				if ((nextMemberIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(38);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						item38 = this._serializer39.UnpackFrom(unpacker);
					}
					else {
						global::MsgPack.Unpacker subtreeUnpacker38 = default(global::MsgPack.Unpacker);
						subtreeUnpacker38 = unpacker.ReadSubtree();
						try {
							item38 = this._serializer39.UnpackFrom(subtreeUnpacker38);
						}
						finally {
							if ((subtreeUnpacker38 != null)) {
								subtreeUnpacker38.Dispose();
							}
						}
					}
				}
				if ((item38 != null)) {
					result.u_voice = item38;
				}
				nextMemberIndex = (nextMemberIndex + 1);
				// Position 39 maps to u_workspot through _serializer40, the last member. It is
				// read only when itemsCount is at least 40.
				global::Comm.Core.Api.GenericObjects.User.UWorkspot.UWorkspotObject[] item39 = default(global::Comm.Core.Api.GenericObjects.User.UWorkspot.UWorkspotObject[]);
				if ((nextMemberIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(39);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						item39 = this._serializer40.UnpackFrom(unpacker);
					}
					else {
						global::MsgPack.Unpacker subtreeUnpacker39 = default(global::MsgPack.Unpacker);
						subtreeUnpacker39 = unpacker.ReadSubtree();
						try {
							item39 = this._serializer40.UnpackFrom(subtreeUnpacker39);
						}
						finally {
							if ((subtreeUnpacker39 != null)) {
								subtreeUnpacker39.Dispose();
							}
						}
					}
				}
				if ((item39 != null)) {
					result.u_workspot = item39;
				}
				nextMemberIndex = (nextMemberIndex + 1);
			}
			else {
				// Map branch: itemsCount1 is the number of key/value pairs the header declares,
				// and the loop below runs once for each pair.
				int itemsCount1 = 0;
				itemsCount1 = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				// Each iteration consumes one key and then one value, either unpacked into a
				// member or skipped, so i counts pairs, not tokens. Example: a 3-pair map runs
				// with i = 0, 1, 2, and an empty map runs no iterations and returns the fresh
				// result.
				for (int i = 0; (i < itemsCount1); i = (i + 1)) {
					string memberName = default(string);
					string unpackResult = default(string);
					// The key is read as a string value, with the target type and the label
					// "MemberName" passed to the helper. The unpacker is left ready for the value
					// that follows.
					unpackResult = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject), "MemberName");
					// A nil key is rejected with NewNullIsProhibited rather than skipped, so a
					// single null key aborts the whole unpack.
					if ((unpackResult != null)) {
						memberName = unpackResult;
					}
					else {
						throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					// Keys are compared by exact, case-sensitive string equality, from u_workspot
					// down to u_card. Each name appears once in the chain, so at most one block
					// runs per pair.
					if ((memberName == "u_workspot")) {
						// Unlike the array branch there is no range test here: the key has been
						// read, so a value must follow. A failed Read() reports the pair index i,
						// not the member position. Example: if u_workspot is the fifth pair and
						// its value is missing, the error carries 4.
						global::Comm.Core.Api.GenericObjects.User.UWorkspot.UWorkspotObject[] item39 = default(global::Comm.Core.Api.GenericObjects.User.UWorkspot.UWorkspotObject[]);
						if ((unpacker.Read() == false)) {
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (((unpacker.IsArrayHeader == false) 
									&& (unpacker.IsMapHeader == false))) {
							item39 = this._serializer40.UnpackFrom(unpacker);
						}
						else {
							global::MsgPack.Unpacker subtreeUnpacker39 = default(global::MsgPack.Unpacker);
							subtreeUnpacker39 = unpacker.ReadSubtree();
							try {
								item39 = this._serializer40.UnpackFrom(subtreeUnpacker39);
							}
							finally {
								if ((subtreeUnpacker39 != null)) {
									subtreeUnpacker39.Dispose();
								}
							}
						}
						// If the map repeats a key, each occurrence is unpacked in turn. A later
						// non-null value overwrites the earlier one, while a later nil value
						// leaves the earlier one in place.
						if ((item39 != null)) {
							result.u_workspot = item39;
						}
					}
					else if ((memberName == "u_voice")) {
						// Key "u_voice" is read through _serializer39 into result.u_voice. Keys
						// may arrive in any order, since each pair is dispatched by name alone.
						global::Comm.Core.Api.GenericObjects.User.UVoice.UVoiceObject[] item38 = default(global::Comm.Core.Api.GenericObjects.User.UVoice.UVoiceObject[]);
						if ((unpacker.Read() == false)) {
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (((unpacker.IsArrayHeader == false) 
									&& (unpacker.IsMapHeader == false))) {
							item38 = this._serializer39.UnpackFrom(unpacker);
						}
						else {
							global::MsgPack.Unpacker subtreeUnpacker38 = default(global::MsgPack.Unpacker);
							subtreeUnpacker38 = unpacker.ReadSubtree();
							try {
								item38 = this._serializer39.UnpackFrom(subtreeUnpacker38);
							}
							finally {
								if ((subtreeUnpacker38 != null)) {
									subtreeUnpacker38.Dispose();
								}
							}
						}
						if ((item38 != null)) {
							result.u_voice = item38;
						}
					}
					else if ((memberName == "u_title")) {
						// Key "u_title" is read through _serializer38. A scalar or nil value is
						// read on the main unpacker; a collection goes through a scoped subtree.
						global::Comm.Core.Api.GenericObjects.User.UTitle.UTitleObject[] item37 = default(global::Comm.Core.Api.GenericObjects.User.UTitle.UTitleObject[]);
						if ((unpacker.Read() == false)) {
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (((unpacker.IsArrayHeader == false) 
									&& (unpacker.IsMapHeader == false))) {
							item37 = this._serializer38.UnpackFrom(unpacker);
						}
						else {
							global::MsgPack.Unpacker subtreeUnpacker37 = default(global::MsgPack.Unpacker);
							subtreeUnpacker37 = unpacker.ReadSubtree();
							try {
								item37 = this._serializer38.UnpackFrom(subtreeUnpacker37);
							}
							finally {
								if ((subtreeUnpacker37 != null)) {
									subtreeUnpacker37.Dispose();
								}
							}
						}
						if ((item37 != null)) {
							result.u_title = item37;
						}
					}
					else if ((memberName == "u_task_weekly")) {
						// Key "u_task_weekly" is read through _serializer37. If the member
						// serializer throws, the subtree unpacker is still disposed before the
						// exception leaves.
						global::Comm.Core.Api.GenericObjects.User.UTaskWeekly.UTaskWeeklyObject[] item36 = default(global::Comm.Core.Api.GenericObjects.User.UTaskWeekly.UTaskWeeklyObject[]);
						if ((unpacker.Read() == false)) {
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (((unpacker.IsArrayHeader == false) 
									&& (unpacker.IsMapHeader == false))) {
							item36 = this._serializer37.UnpackFrom(unpacker);
						}
						else {
							global::MsgPack.Unpacker subtreeUnpacker36 = default(global::MsgPack.Unpacker);
							subtreeUnpacker36 = unpacker.ReadSubtree();
							try {
								item36 = this._serializer37.UnpackFrom(subtreeUnpacker36);
							}
							finally {
								if ((subtreeUnpacker36 != null)) {
									subtreeUnpacker36.Dispose();
								}
							}
						}
						if ((item36 != null)) {
							result.u_task_weekly = item36;
						}
					}
					else if ((memberName == "u_task_rookie")) {
						// Key "u_task_rookie" is read through _serializer36 into
						// result.u_task_rookie.
						global::Comm.Core.Api.GenericObjects.User.UTaskRookie.UTaskRookieObject[] item35 = default(global::Comm.Core.Api.GenericObjects.User.UTaskRookie.UTaskRookieObject[]);
						if ((unpacker.Read() == false)) {
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (((unpacker.IsArrayHeader == false) 
									&& (unpacker.IsMapHeader == false))) {
							item35 = this._serializer36.UnpackFrom(unpacker);
						}
						else {
							global::MsgPack.Unpacker subtreeUnpacker35 = default(global::MsgPack.Unpacker);
							subtreeUnpacker35 = unpacker.ReadSubtree();
							try {
								item35 = this._serializer36.UnpackFrom(subtreeUnpacker35);
							}
							finally {
								if ((subtreeUnpacker35 != null)) {
									subtreeUnpacker35.Dispose();
								}
							}
						}
						if ((item35 != null)) {
							result.u_task_rookie = item35;
						}
					}
					else if ((memberName == "u_task_limited")) {
						// Key "u_task_limited" is read through _serializer35. A missing value
						// reports the pair index, as in every map block.
						global::Comm.Core.Api.GenericObjects.User.UTaskLimited.UTaskLimitedObject[] item34 = default(global::Comm.Core.Api.GenericObjects.User.UTaskLimited.UTaskLimitedObject[]);
						if ((unpacker.Read() == false)) {
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (((unpacker.IsArrayHeader == false) 
									&& (unpacker.IsMapHeader == false))) {
							item34 = this._serializer35.UnpackFrom(unpacker);
						}
						else {
							global::MsgPack.Unpacker subtreeUnpacker34 = default(global::MsgPack.Unpacker);
							subtreeUnpacker34 = unpacker.ReadSubtree();
							try {
								item34 = this._serializer35.UnpackFrom(subtreeUnpacker34);
							}
							finally {
								if ((subtreeUnpacker34 != null)) {
									subtreeUnpacker34.Dispose();
								}
							}
						}
						if ((item34 != null)) {
							result.u_task_limited = item34;
						}
					}
					else if ((memberName == "u_task_daily")) {
						// Key "u_task_daily" is read through _serializer34, the last of the
						// u_task_* names tested.
						global::Comm.Core.Api.GenericObjects.User.UTaskDaily.UTaskDailyObject[] item33 = default(global::Comm.Core.Api.GenericObjects.User.UTaskDaily.UTaskDailyObject[]);
						if ((unpacker.Read() == false)) {
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (((unpacker.IsArrayHeader == false) 
									&& (unpacker.IsMapHeader == false))) {
							item33 = this._serializer34.UnpackFrom(unpacker);
						}
						else {
							global::MsgPack.Unpacker subtreeUnpacker33 = default(global::MsgPack.Unpacker);
							subtreeUnpacker33 = unpacker.ReadSubtree();
							try {
								item33 = this._serializer34.UnpackFrom(subtreeUnpacker33);
							}
							finally {
								if ((subtreeUnpacker33 != null)) {
									subtreeUnpacker33.Dispose();
								}
							}
						}
						if ((item33 != null)) {
							result.u_task_daily = item33;
						}
					}
					else if ((memberName == "u_story_program_lesson_episode")) {
						// Key "u_story_program_lesson_episode" is read through _serializer33. Only
						// the full name matches; a shorter key such as "u_story_program" would
						// fall through to Skip().
						global::Comm.Core.Api.GenericObjects.User.UStoryProgramLessonEpisode.UStoryProgramLessonEpisodeObject[] item32 = default(global::Comm.Core.Api.GenericObjects.User.UStoryProgramLessonEpisode.UStoryProgramLessonEpisodeObject[]);
						if ((unpacker.Read() == false)) {
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (((unpacker.IsArrayHeader == false) 
									&& (unpacker.IsMapHeader == false))) {
							item32 = this._serializer33.UnpackFrom(unpacker);
						}
						else {
							global::MsgPack.Unpacker subtreeUnpacker32 = default(global::MsgPack.Unpacker);
							subtreeUnpacker32 = unpacker.ReadSubtree();
							try {
								item32 = this._serializer33.UnpackFrom(subtreeUnpacker32);
							}
							finally {
								if ((subtreeUnpacker32 != null)) {
									subtreeUnpacker32.Dispose();
								}
							}
						}
						if ((item32 != null)) {
							result.u_story_program_lesson_episode = item32;
						}
					}
					else if ((memberName == "u_story_event_episode")) {
						// Key "u_story_event_episode" is read through _serializer32 into
						// result.u_story_event_episode.
						global::Comm.Core.Api.GenericObjects.User.UStoryEventEpisode.UStoryEventEpisodeObject[] item31 = default(global::Comm.Core.Api.GenericObjects.User.UStoryEventEpisode.UStoryEventEpisodeObject[]);
						if ((unpacker.Read() == false)) {
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (((unpacker.IsArrayHeader == false) 
									&& (unpacker.IsMapHeader == false))) {
							item31 = this._serializer32.UnpackFrom(unpacker);
						}
						else {
							global::MsgPack.Unpacker subtreeUnpacker31 = default(global::MsgPack.Unpacker);
							subtreeUnpacker31 = unpacker.ReadSubtree();
							try {
								item31 = this._serializer32.UnpackFrom(subtreeUnpacker31);
							}
							finally {
								if ((subtreeUnpacker31 != null)) {
									subtreeUnpacker31.Dispose();
								}
							}
						}
						if ((item31 != null)) {
							result.u_story_event_episode = item31;
						}
					}
					else if ((memberName == "u_story_episode")) {
						// Key "u_story_episode" is read through _serializer31. Exact equality
						// keeps it from catching u_story_event_episode or
						// u_story_backstage_episode.
						global::Comm.Core.Api.GenericObjects.User.UStoryEpisode.UStoryEpisodeObject[] item30 = default(global::Comm.Core.Api.GenericObjects.User.UStoryEpisode.UStoryEpisodeObject[]);
						if ((unpacker.Read() == false)) {
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (((unpacker.IsArrayHeader == false) 
									&& (unpacker.IsMapHeader == false))) {
							item30 = this._serializer31.UnpackFrom(unpacker);
						}
						else {
							global::MsgPack.Unpacker subtreeUnpacker30 = default(global::MsgPack.Unpacker);
							subtreeUnpacker30 = unpacker.ReadSubtree();
							try {
								item30 = this._serializer31.UnpackFrom(subtreeUnpacker30);
							}
							finally {
								if ((subtreeUnpacker30 != null)) {
									subtreeUnpacker30.Dispose();
								}
							}
						}
						if ((item30 != null)) {
							result.u_story_episode = item30;
						}
					}
					else if ((memberName == "u_story_cross_backstage")) {
						// Key "u_story_cross_backstage" is read through _serializer30.
						global::Comm.Core.Api.GenericObjects.User.UStoryCrossBackstage.UStoryCrossBackstageObject[] item29 = default(global::Comm.Core.Api.GenericObjects.User.UStoryCrossBackstage.UStoryCrossBackstageObject[]);
						if ((unpacker.Read() == false)) {
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (((unpacker.IsArrayHeader == false) 
									&& (unpacker.IsMapHeader == false))) {
							item29 = this._serializer30.UnpackFrom(unpacker);
						}
						else {
							global::MsgPack.Unpacker subtreeUnpacker29 = default(global::MsgPack.Unpacker);
							subtreeUnpacker29 = unpacker.ReadSubtree();
							try {
								item29 = this._serializer30.UnpackFrom(subtreeUnpacker29);
							}
							finally {
								if ((subtreeUnpacker29 != null)) {
									subtreeUnpacker29.Dispose();
								}
							}
						}
						if ((item29 != null)) {
							result.u_story_cross_backstage = item29;
						}
					}
					else if ((memberName == "u_story_camp_backstage")) {
						// Key "u_story_camp_backstage" is read through _serializer29.
						global::Comm.Core.Api.GenericObjects.User.UStoryCampBackstage.UStoryCampBackstageObject[] item28 = default(global::Comm.Core.Api.GenericObjects.User.UStoryCampBackstage.UStoryCampBackstageObject[]);
						if ((unpacker.Read() == false)) {
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (((unpacker.IsArrayHeader == false) 
									&& (unpacker.IsMapHeader == false))) {
							item28 = this._serializer29.UnpackFrom(unpacker);
						}
						else {
							global::MsgPack.Unpacker subtreeUnpacker28 = default(global::MsgPack.Unpacker);
							subtreeUnpacker28 = unpacker.ReadSubtree();
							try {
								item28 = this._serializer29.UnpackFrom(subtreeUnpacker28);
							}
							finally {
								if ((subtreeUnpacker28 != null)) {
									subtreeUnpacker28.Dispose();
								}
							}
						}
						if ((item28 != null)) {
							result.u_story_camp_backstage = item28;
						}
					}
					else if ((memberName == "u_story_backstage_episode")) {
						// Key "u_story_backstage_episode" is read through _serializer28, the last
						// u_story_* name in the chain.
						global::Comm.Core.Api.GenericObjects.User.UStoryBackstageEpisode.UStoryBackstageEpisodeObject[] item27 = default(global::Comm.Core.Api.GenericObjects.User.UStoryBackstageEpisode.UStoryBackstageEpisodeObject[]);
						if ((unpacker.Read() == false)) {
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (((unpacker.IsArrayHeader == false) 
									&& (unpacker.IsMapHeader == false))) {
							item27 = this._serializer28.UnpackFrom(unpacker);
						}
						else {
							global::MsgPack.Unpacker subtreeUnpacker27 = default(global::MsgPack.Unpacker);
							subtreeUnpacker27 = unpacker.ReadSubtree();
							try {
								item27 = this._serializer28.UnpackFrom(subtreeUnpacker27);
							}
							finally {
								if ((subtreeUnpacker27 != null)) {
									subtreeUnpacker27.Dispose();
								}
							}
						}
						if ((item27 != null)) {
							result.u_story_backstage_episode = item27;
						}
					}
					else if ((memberName == "u_status")) {
						// Key "u_status" is read through _serializer27 as a single UStatusObject.
						// A nil value leaves result.u_status as constructed.
						global::Comm.Core.Api.GenericObjects.User.UStatus.UStatusObject item26 = default(global::Comm.Core.Api.GenericObjects.User.UStatus.UStatusObject);
						if ((unpacker.Read() == false)) {
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (((unpacker.IsArrayHeader == false) 
									&& (unpacker.IsMapHeader == false))) {
							item26 = this._serializer27.UnpackFrom(unpacker);
						}
						else {
							global::MsgPack.Unpacker subtreeUnpacker26 = default(global::MsgPack.Unpacker);
							subtreeUnpacker26 = unpacker.ReadSubtree();
							try {
								item26 = this._serializer27.UnpackFrom(subtreeUnpacker26);
							}
							finally {
								if ((subtreeUnpacker26 != null)) {
									subtreeUnpacker26.Dispose();
								}
							}
						}
						if ((item26 != null)) {
							result.u_status = item26;
						}
					}
					else if ((memberName == "u_scout_extend")) {
						// Key "u_scout_extend" is read through _serializer26 into
						// result.u_scout_extend.
						global::Comm.Core.Api.GenericObjects.User.UScoutExtend.UScoutExtendObject[] item25 = default(global::Comm.Core.Api.GenericObjects.User.UScoutExtend.UScoutExtendObject[]);
						if ((unpacker.Read() == false)) {
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (((unpacker.IsArrayHeader == false) 
									&& (unpacker.IsMapHeader == false))) {
							item25 = this._serializer26.UnpackFrom(unpacker);
						}
						else {
							global::MsgPack.Unpacker subtreeUnpacker25 = default(global::MsgPack.Unpacker);
							subtreeUnpacker25 = unpacker.ReadSubtree();
							try {
								item25 = this._serializer26.UnpackFrom(subtreeUnpacker25);
							}
							finally {
								if ((subtreeUnpacker25 != null)) {
									subtreeUnpacker25.Dispose();
								}
							}
						}
						if ((item25 != null)) {
							result.u_scout_extend = item25;
						}
					}
					else if ((memberName == "u_program_performance")) {
						// Key "u_program_performance" is read through _serializer25. The longer
						// u_program_* keys are each tested before plain "u_program", though exact
						// equality would separate them in any order.
						global::Comm.Core.Api.GenericObjects.User.UProgramPerformance.UProgramPerformanceObject[] item24 = default(global::Comm.Core.Api.GenericObjects.User.UProgramPerformance.UProgramPerformanceObject[]);
						if ((unpacker.Read() == false)) {
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (((unpacker.IsArrayHeader == false) 
									&& (unpacker.IsMapHeader == false))) {
							item24 = this._serializer25.UnpackFrom(unpacker);
						}
						else {
							global::MsgPack.Unpacker subtreeUnpacker24 = default(global::MsgPack.Unpacker);
							subtreeUnpacker24 = unpacker.ReadSubtree();
							try {
								item24 = this._serializer25.UnpackFrom(subtreeUnpacker24);
							}
							finally {
								if ((subtreeUnpacker24 != null)) {
									subtreeUnpacker24.Dispose();
								}
							}
						}
						if ((item24 != null)) {
							result.u_program_performance = item24;
						}
					}
					else if ((memberName == "u_program_outing")) {
						// Key "u_program_outing" is read through _serializer24.
						global::Comm.Core.Api.GenericObjects.User.UProgramOuting.UProgramOutingObject[] item23 = default(global::Comm.Core.Api.GenericObjects.User.UProgramOuting.UProgramOutingObject[]);
						if ((unpacker.Read() == false)) {
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (((unpacker.IsArrayHeader == false) 
									&& (unpacker.IsMapHeader == false))) {
							item23 = this._serializer24.UnpackFrom(unpacker);
						}
						else {
							global::MsgPack.Unpacker subtreeUnpacker23 = default(global::MsgPack.Unpacker);
							subtreeUnpacker23 = unpacker.ReadSubtree();
							try {
								item23 = this._serializer24.UnpackFrom(subtreeUnpacker23);
							}
							finally {
								if ((subtreeUnpacker23 != null)) {
									subtreeUnpacker23.Dispose();
								}
							}
						}
						if ((item23 != null)) {
							result.u_program_outing = item23;
						}
					}
					else if ((memberName == "u_program_lesson")) {
						// Key "u_program_lesson" is read through _serializer23.
						global::Comm.Core.Api.GenericObjects.User.UProgramLesson.UProgramLessonObject[] item22 = default(global::Comm.Core.Api.GenericObjects.User.UProgramLesson.UProgramLessonObject[]);
						if ((unpacker.Read() == false)) {
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (((unpacker.IsArrayHeader == false) 
									&& (unpacker.IsMapHeader == false))) {
							item22 = this._serializer23.UnpackFrom(unpacker);
						}
						else {
							global::MsgPack.Unpacker subtreeUnpacker22 = default(global::MsgPack.Unpacker);
							subtreeUnpacker22 = unpacker.ReadSubtree();
							try {
								item22 = this._serializer23.UnpackFrom(subtreeUnpacker22);
							}
							finally {
								if ((subtreeUnpacker22 != null)) {
									subtreeUnpacker22.Dispose();
								}
							}
						}
						if ((item22 != null)) {
							result.u_program_lesson = item22;
						}
					}
					else if ((memberName == "u_program_etude")) {
						// Key "u_program_etude" is read through _serializer22.
						global::Comm.Core.Api.GenericObjects.User.UProgramEtude.UProgramEtudeObject[] item21 = default(global::Comm.Core.Api.GenericObjects.User.UProgramEtude.UProgramEtudeObject[]);
						if ((unpacker.Read() == false)) {
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (((unpacker.IsArrayHeader == false) 
									&& (unpacker.IsMapHeader == false))) {
							item21 = this._serializer22.UnpackFrom(unpacker);
						}
						else {
							global::MsgPack.Unpacker subtreeUnpacker21 = default(global::MsgPack.Unpacker);
							subtreeUnpacker21 = unpacker.ReadSubtree();
							try {
								item21 = this._serializer22.UnpackFrom(subtreeUnpacker21);
							}
							finally {
								if ((subtreeUnpacker21 != null)) {
									subtreeUnpacker21.Dispose();
								}
							}
						}
						if ((item21 != null)) {
							result.u_program_etude = item21;
						}
					}
					else if ((memberName == "u_program")) {
						// Key "u_program" is read through _serializer21. It matches only the bare
						// name, never any of the u_program_* keys.
						global::Comm.Core.Api.GenericObjects.User.UProgram.UProgramObject[] item20 = default(global::Comm.Core.Api.GenericObjects.User.UProgram.UProgramObject[]);
						if ((unpacker.Read() == false)) {
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (((unpacker.IsArrayHeader == false) 
									&& (unpacker.IsMapHeader == false))) {
							item20 = this._serializer21.UnpackFrom(unpacker);
						}
						else {
							global::MsgPack.Unpacker subtreeUnpacker20 = default(global::MsgPack.Unpacker);
							subtreeUnpacker20 = unpacker.ReadSubtree();
							try {
								item20 = this._serializer21.UnpackFrom(subtreeUnpacker20);
							}
							finally {
								if ((subtreeUnpacker20 != null)) {
									subtreeUnpacker20.Dispose();
								}
							}
						}
						if ((item20 != null)) {
							result.u_program = item20;
						}
					}
					else if ((memberName == "u_product_bonus")) {
						// Key "u_product_bonus" is read through _serializer20.
						global::Comm.Core.Api.GenericObjects.User.UProductBonus.UProductBonusObject[] item19 = default(global::Comm.Core.Api.GenericObjects.User.UProductBonus.UProductBonusObject[]);
						if ((unpacker.Read() == false)) {
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (((unpacker.IsArrayHeader == false) 
									&& (unpacker.IsMapHeader == false))) {
							item19 = this._serializer20.UnpackFrom(unpacker);
						}
						else {
							global::MsgPack.Unpacker subtreeUnpacker19 = default(global::MsgPack.Unpacker);
							subtreeUnpacker19 = unpacker.ReadSubtree();
							try {
								item19 = this._serializer20.UnpackFrom(subtreeUnpacker19);
							}
							finally {
								if ((subtreeUnpacker19 != null)) {
									subtreeUnpacker19.Dispose();
								}
							}
						}
						if ((item19 != null)) {
							result.u_product_bonus = item19;
						}
					}
					else if ((memberName == "u_product")) {
						// Key "u_product" is read through _serializer19. Exact matching keeps
						// "u_product_bonus" out of this block.
						global::Comm.Core.Api.GenericObjects.User.UProduct.UProductObject[] item18 = default(global::Comm.Core.Api.GenericObjects.User.UProduct.UProductObject[]);
						if ((unpacker.Read() == false)) {
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (((unpacker.IsArrayHeader == false) 
									&& (unpacker.IsMapHeader == false))) {
							item18 = this._serializer19.UnpackFrom(unpacker);
						}
						else {
							global::MsgPack.Unpacker subtreeUnpacker18 = default(global::MsgPack.Unpacker);
							subtreeUnpacker18 = unpacker.ReadSubtree();
							try {
								item18 = this._serializer19.UnpackFrom(subtreeUnpacker18);
							}
							finally {
								if ((subtreeUnpacker18 != null)) {
									subtreeUnpacker18.Dispose();
								}
							}
						}
						if ((item18 != null)) {
							result.u_product = item18;
						}
					}
					else if ((memberName == "u_option")) {
						// Key "u_option" is read through _serializer18 as a single UOptionObject.
						global::Comm.Core.Api.GenericObjects.User.UOption.UOptionObject item17 = default(global::Comm.Core.Api.GenericObjects.User.UOption.UOptionObject);
						if ((unpacker.Read() == false)) {
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (((unpacker.IsArrayHeader == false) 
									&& (unpacker.IsMapHeader == false))) {
							item17 = this._serializer18.UnpackFrom(unpacker);
						}
						else {
							global::MsgPack.Unpacker subtreeUnpacker17 = default(global::MsgPack.Unpacker);
							subtreeUnpacker17 = unpacker.ReadSubtree();
							try {
								item17 = this._serializer18.UnpackFrom(subtreeUnpacker17);
							}
							finally {
								if ((subtreeUnpacker17 != null)) {
									subtreeUnpacker17.Dispose();
								}
							}
						}
						if ((item17 != null)) {
							result.u_option = item17;
						}
					}
					else if ((memberName == "u_mypage_announce")) {
						// Key "u_mypage_announce" is read through _serializer17 as a single
						// UMypageAnnounceObject.
						global::Comm.Core.Api.GenericObjects.User.UMypageAnnounce.UMypageAnnounceObject item16 = default(global::Comm.Core.Api.GenericObjects.User.UMypageAnnounce.UMypageAnnounceObject);
						if ((unpacker.Read() == false)) {
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (((unpacker.IsArrayHeader == false) 
									&& (unpacker.IsMapHeader == false))) {
							item16 = this._serializer17.UnpackFrom(unpacker);
						}
						else {
							global::MsgPack.Unpacker subtreeUnpacker16 = default(global::MsgPack.Unpacker);
							subtreeUnpacker16 = unpacker.ReadSubtree();
							try {
								item16 = this._serializer17.UnpackFrom(subtreeUnpacker16);
							}
							finally {
								if ((subtreeUnpacker16 != null)) {
									subtreeUnpacker16.Dispose();
								}
							}
						}
						if ((item16 != null)) {
							result.u_mypage_announce = item16;
						}
					}
					else if ((memberName == "u_music")) {
						// Key "u_music" is read through _serializer16 into result.u_music.
						global::Comm.Core.Api.GenericObjects.User.UMusic.UMusicObject[] item15 = default(global::Comm.Core.Api.GenericObjects.User.UMusic.UMusicObject[]);
						if ((unpacker.Read() == false)) {
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (((unpacker.IsArrayHeader == false) 
									&& (unpacker.IsMapHeader == false))) {
							item15 = this._serializer16.UnpackFrom(unpacker);
						}
						else {
							global::MsgPack.Unpacker subtreeUnpacker15 = default(global::MsgPack.Unpacker);
							subtreeUnpacker15 = unpacker.ReadSubtree();
							try {
								item15 = this._serializer16.UnpackFrom(subtreeUnpacker15);
							}
							finally {
								if ((subtreeUnpacker15 != null)) {
									subtreeUnpacker15.Dispose();
								}
							}
						}
						if ((item15 != null)) {
							result.u_music = item15;
						}
					}
					else if ((memberName == "u_item")) {
						// Key "u_item" is read through _serializer15. Example: the map {"u_item":
						// nil} leaves result.u_item unchanged and the loop moves on to the next
						// pair.
						global::Comm.Core.Api.GenericObjects.User.UItem.UItemObject[] item14 = default(global::Comm.Core.Api.GenericObjects.User.UItem.UItemObject[]);
						if ((unpacker.Read() == false)) {
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (((unpacker.IsArrayHeader == false) 
									&& (unpacker.IsMapHeader == false))) {
							item14 = this._serializer15.UnpackFrom(unpacker);
						}
						else {
							global::MsgPack.Unpacker subtreeUnpacker14 = default(global::MsgPack.Unpacker);
							subtreeUnpacker14 = unpacker.ReadSubtree();
							try {
								item14 = this._serializer15.UnpackFrom(subtreeUnpacker14);
							}
							finally {
								if ((subtreeUnpacker14 != null)) {
									subtreeUnpacker14.Dispose();
								}
							}
						}
						if ((item14 != null)) {
							result.u_item = item14;
						}
					}
					else if ((memberName == "u_exchange")) {
						// Key "u_exchange" is read through _serializer14.
						global::Comm.Core.Api.GenericObjects.User.UExchange.UExchangeObject[] item13 = default(global::Comm.Core.Api.GenericObjects.User.UExchange.UExchangeObject[]);
						if ((unpacker.Read() == false)) {
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (((unpacker.IsArrayHeader == false) 
									&& (unpacker.IsMapHeader == false))) {
							item13 = this._serializer14.UnpackFrom(unpacker);
						}
						else {
							global::MsgPack.Unpacker subtreeUnpacker13 = default(global::MsgPack.Unpacker);
							subtreeUnpacker13 = unpacker.ReadSubtree();
							try {
								item13 = this._serializer14.UnpackFrom(subtreeUnpacker13);
							}
							finally {
								if ((subtreeUnpacker13 != null)) {
									subtreeUnpacker13.Dispose();
								}
							}
						}
						if ((item13 != null)) {
							result.u_exchange = item13;
						}
					}
					else if ((memberName == "u_event_training_card")) {
						// Key "u_event_training_card" is read through _serializer13.
						global::Comm.Core.Api.GenericObjects.User.UEventTrainingCard.UEventTrainingCardObject[] item12 = default(global::Comm.Core.Api.GenericObjects.User.UEventTrainingCard.UEventTrainingCardObject[]);
						if ((unpacker.Read() == false)) {
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (((unpacker.IsArrayHeader == false) 
									&& (unpacker.IsMapHeader == false))) {
							item12 = this._serializer13.UnpackFrom(unpacker);
						}
						else {
							global::MsgPack.Unpacker subtreeUnpacker12 = default(global::MsgPack.Unpacker);
							subtreeUnpacker12 = unpacker.ReadSubtree();
							try {
								item12 = this._serializer13.UnpackFrom(subtreeUnpacker12);
							}
							finally {
								if ((subtreeUnpacker12 != null)) {
									subtreeUnpacker12.Dispose();
								}
							}
						}
						if ((item12 != null)) {
							result.u_event_training_card = item12;
						}
					}
					else if ((memberName == "u_event_outing_spot")) {
						// Key "u_event_outing_spot" is read through _serializer12.
						global::Comm.Core.Api.GenericObjects.User.UEventOutingSpot.UEventOutingSpotObject[] item11 = default(global::Comm.Core.Api.GenericObjects.User.UEventOutingSpot.UEventOutingSpotObject[]);
						if ((unpacker.Read() == false)) {
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (((unpacker.IsArrayHeader == false) 
									&& (unpacker.IsMapHeader == false))) {
							item11 = this._serializer12.UnpackFrom(unpacker);
						}
						else {
							global::MsgPack.Unpacker subtreeUnpacker11 = default(global::MsgPack.Unpacker);
							subtreeUnpacker11 = unpacker.ReadSubtree();
							try {
								item11 = this._serializer12.UnpackFrom(subtreeUnpacker11);
							}
							finally {
								if ((subtreeUnpacker11 != null)) {
									subtreeUnpacker11.Dispose();
								}
							}
						}
						if ((item11 != null)) {
							result.u_event_outing_spot = item11;
						}
					}
					else if ((memberName == "u_event_kamepon_sheet")) {
						// Key "u_event_kamepon_sheet" is read through _serializer11. It is tested
						// before "u_event_kamepon", but only an exact match selects either block.
						global::Comm.Core.Api.GenericObjects.User.UEventKameponSheet.UEventKameponSheetObject[] item10 = default(global::Comm.Core.Api.GenericObjects.User.UEventKameponSheet.UEventKameponSheetObject[]);
						if ((unpacker.Read() == false)) {
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (((unpacker.IsArrayHeader == false) 
									&& (unpacker.IsMapHeader == false))) {
							item10 = this._serializer11.UnpackFrom(unpacker);
						}
						else {
							global::MsgPack.Unpacker subtreeUnpacker10 = default(global::MsgPack.Unpacker);
							subtreeUnpacker10 = unpacker.ReadSubtree();
							try {
								item10 = this._serializer11.UnpackFrom(subtreeUnpacker10);
							}
							finally {
								if ((subtreeUnpacker10 != null)) {
									subtreeUnpacker10.Dispose();
								}
							}
						}
						if ((item10 != null)) {
							result.u_event_kamepon_sheet = item10;
						}
					}
					else if ((memberName == "u_event_kamepon")) {
						// Key "u_event_kamepon" is read through _serializer10.
						global::Comm.Core.Api.GenericObjects.User.UEventKamepon.UEventKameponObject[] item9 = default(global::Comm.Core.Api.GenericObjects.User.UEventKamepon.UEventKameponObject[]);
						if ((unpacker.Read() == false)) {
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (((unpacker.IsArrayHeader == false) 
									&& (unpacker.IsMapHeader == false))) {
							item9 = this._serializer10.UnpackFrom(unpacker);
						}
						else {
							global::MsgPack.Unpacker subtreeUnpacker9 = default(global::MsgPack.Unpacker);
							subtreeUnpacker9 = unpacker.ReadSubtree();
							try {
								item9 = this._serializer10.UnpackFrom(subtreeUnpacker9);
							}
							finally {
								if ((subtreeUnpacker9 != null)) {
									subtreeUnpacker9.Dispose();
								}
							}
						}
						if ((item9 != null)) {
							result.u_event_kamepon = item9;
						}
					}
					else if ((memberName == "u_event_cheer_place")) {
						// Key "u_event_cheer_place" is read through _serializer9.
						global::Comm.Core.Api.GenericObjects.User.UEventCheerPlace.UEventCheerPlaceObject[] item8 = default(global::Comm.Core.Api.GenericObjects.User.UEventCheerPlace.UEventCheerPlaceObject[]);
						if ((unpacker.Read() == false)) {
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (((unpacker.IsArrayHeader == false) 
									&& (unpacker.IsMapHeader == false))) {
							item8 = this._serializer9.UnpackFrom(unpacker);
						}
						else {
							global::MsgPack.Unpacker subtreeUnpacker8 = default(global::MsgPack.Unpacker);
							subtreeUnpacker8 = unpacker.ReadSubtree();
							try {
								item8 = this._serializer9.UnpackFrom(subtreeUnpacker8);
							}
							finally {
								if ((subtreeUnpacker8 != null)) {
									subtreeUnpacker8.Dispose();
								}
							}
						}
						if ((item8 != null)) {
							result.u_event_cheer_place = item8;
						}
					}
					else if ((memberName == "u_event")) {
						// Key "u_event" is read through _serializer8. It matches only the bare
						// name, not the four u_event_* keys.
						global::Comm.Core.Api.GenericObjects.User.UEvent.UEventObject[] item7 = default(global::Comm.Core.Api.GenericObjects.User.UEvent.UEventObject[]);
						if ((unpacker.Read() == false)) {
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (((unpacker.IsArrayHeader == false) 
									&& (unpacker.IsMapHeader == false))) {
							item7 = this._serializer8.UnpackFrom(unpacker);
						}
						else {
							global::MsgPack.Unpacker subtreeUnpacker7 = default(global::MsgPack.Unpacker);
							subtreeUnpacker7 = unpacker.ReadSubtree();
							try {
								item7 = this._serializer8.UnpackFrom(subtreeUnpacker7);
							}
							finally {
								if ((subtreeUnpacker7 != null)) {
									subtreeUnpacker7.Dispose();
								}
							}
						}
						if ((item7 != null)) {
							result.u_event = item7;
						}
					}
					else if ((memberName == "u_continue")) {
						// Key "u_continue" is read through _serializer7 as a single
						// UContinueObject. A value encoded as a map or array is read through the
						// subtree path.
						global::Comm.Core.Api.GenericObjects.User.UContinue.UContinueObject item6 = default(global::Comm.Core.Api.GenericObjects.User.UContinue.UContinueObject);
						if ((unpacker.Read() == false)) {
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (((unpacker.IsArrayHeader == false) 
									&& (unpacker.IsMapHeader == false))) {
							item6 = this._serializer7.UnpackFrom(unpacker);
						}
						else {
							global::MsgPack.Unpacker subtreeUnpacker6 = default(global::MsgPack.Unpacker);
							subtreeUnpacker6 = unpacker.ReadSubtree();
							try {
								item6 = this._serializer7.UnpackFrom(subtreeUnpacker6);
							}
							finally {
								if ((subtreeUnpacker6 != null)) {
									subtreeUnpacker6.Dispose();
								}
							}
						}
						if ((item6 != null)) {
							result.u_continue = item6;
						}
					}
					else if ((memberName == "u_cheer_point")) {
						// Key "u_cheer_point" is read through _serializer6.
						global::Comm.Core.Api.GenericObjects.User.UCheerPoint.UCheerPointObject[] item5 = default(global::Comm.Core.Api.GenericObjects.User.UCheerPoint.UCheerPointObject[]);
						if ((unpacker.Read() == false)) {
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (((unpacker.IsArrayHeader == false) 
									&& (unpacker.IsMapHeader == false))) {
							item5 = this._serializer6.UnpackFrom(unpacker);
						}
						else {
							global::MsgPack.Unpacker subtreeUnpacker5 = default(global::MsgPack.Unpacker);
							subtreeUnpacker5 = unpacker.ReadSubtree();
							try {
								item5 = this._serializer6.UnpackFrom(subtreeUnpacker5);
							}
							finally {
								if ((subtreeUnpacker5 != null)) {
									subtreeUnpacker5.Dispose();
								}
							}
						}
						if ((item5 != null)) {
							result.u_cheer_point = item5;
						}
					}
					else if ((memberName == "u_chara")) {
						// Key "u_chara" is read through _serializer5. Its name shares no prefix
						// beyond "u_" with the others, so only the exact key lands here.
						global::Comm.Core.Api.GenericObjects.User.UChara.UCharaObject[] item4 = default(global::Comm.Core.Api.GenericObjects.User.UChara.UCharaObject[]);
						if ((unpacker.Read() == false)) {
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (((unpacker.IsArrayHeader == false) 
									&& (unpacker.IsMapHeader == false))) {
							item4 = this._serializer5.UnpackFrom(unpacker);
						}
						else {
							global::MsgPack.Unpacker subtreeUnpacker4 = default(global::MsgPack.Unpacker);
							subtreeUnpacker4 = unpacker.ReadSubtree();
							try {
								item4 = this._serializer5.UnpackFrom(subtreeUnpacker4);
							}
							finally {
								if ((subtreeUnpacker4 != null)) {
									subtreeUnpacker4.Dispose();
								}
							}
						}
						if ((item4 != null)) {
							result.u_chara = item4;
						}
					}
					else if ((memberName == "u_card_material")) {
						// Key "u_card_material" is read through _serializer4.
						global::Comm.Core.Api.GenericObjects.User.UCardMaterial.UCardMaterialObject[] item3 = default(global::Comm.Core.Api.GenericObjects.User.UCardMaterial.UCardMaterialObject[]);
						if ((unpacker.Read() == false)) {
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (((unpacker.IsArrayHeader == false) 
									&& (unpacker.IsMapHeader == false))) {
							item3 = this._serializer4.UnpackFrom(unpacker);
						}
						else {
							global::MsgPack.Unpacker subtreeUnpacker3 = default(global::MsgPack.Unpacker);
							subtreeUnpacker3 = unpacker.ReadSubtree();
							try {
								item3 = this._serializer4.UnpackFrom(subtreeUnpacker3);
							}
							finally {
								if ((subtreeUnpacker3 != null)) {
									subtreeUnpacker3.Dispose();
								}
							}
						}
						if ((item3 != null)) {
							result.u_card_material = item3;
						}
					}
					else if ((memberName == "u_card_intimacy")) {
						// Key "u_card_intimacy" is read through _serializer3.
						global::Comm.Core.Api.GenericObjects.User.UCardIntimacy.UCardIntimacyObject[] item2 = default(global::Comm.Core.Api.GenericObjects.User.UCardIntimacy.UCardIntimacyObject[]);
						if ((unpacker.Read() == false)) {
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (((unpacker.IsArrayHeader == false) 
									&& (unpacker.IsMapHeader == false))) {
							item2 = this._serializer3.UnpackFrom(unpacker);
						}
						else {
							global::MsgPack.Unpacker subtreeUnpacker2 = default(global::MsgPack.Unpacker);
							subtreeUnpacker2 = unpacker.ReadSubtree();
							try {
								item2 = this._serializer3.UnpackFrom(subtreeUnpacker2);
							}
							finally {
								if ((subtreeUnpacker2 != null)) {
									subtreeUnpacker2.Dispose();
								}
							}
						}
						if ((item2 != null)) {
							result.u_card_intimacy = item2;
						}
					}
					else if ((memberName == "u_card_album")) {
						// Key "u_card_album" is read through _serializer2.
						global::Comm.Core.Api.GenericObjects.User.UCardAlbum.UCardAlbumObject[] item1 = default(global::Comm.Core.Api.GenericObjects.User.UCardAlbum.UCardAlbumObject[]);
						if ((unpacker.Read() == false)) {
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (((unpacker.IsArrayHeader == false) 
									&& (unpacker.IsMapHeader == false))) {
							item1 = this._serializer2.UnpackFrom(unpacker);
						}
						else {
							global::MsgPack.Unpacker subtreeUnpacker1 = default(global::MsgPack.Unpacker);
							subtreeUnpacker1 = unpacker.ReadSubtree();
							try {
								item1 = this._serializer2.UnpackFrom(subtreeUnpacker1);
							}
							finally {
								if ((subtreeUnpacker1 != null)) {
									subtreeUnpacker1.Dispose();
								}
							}
						}
						if ((item1 != null)) {
							result.u_card_album = item1;
						}
					}
					else if ((memberName == "u_card")) {
						// Key "u_card" is the last name tested and is read through _serializer1.
						// It matches only the bare name; "u_card_album" and the other u_card_*
						// keys were dispatched earlier, and any other text goes to Skip().
						global::Comm.Core.Api.GenericObjects.User.UCard.UCardObject[] item0 = default(global::Comm.Core.Api.GenericObjects.User.UCard.UCardObject[]);
						if ((unpacker.Read() == false)) {
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (((unpacker.IsArrayHeader == false) 
									&& (unpacker.IsMapHeader == false))) {
							item0 = this._serializer1.UnpackFrom(unpacker);
						}
						else {
							global::MsgPack.Unpacker subtreeUnpacker0 = default(global::MsgPack.Unpacker);
							subtreeUnpacker0 = unpacker.ReadSubtree();
							try {
								item0 = this._serializer1.UnpackFrom(subtreeUnpacker0);
							}
							finally {
								if ((subtreeUnpacker0 != null)) {
									subtreeUnpacker0.Dispose();
								}
							}
						}
						if ((item0 != null)) {
							result.u_card = item0;
						}
					}
					else {
						// Any key that matches none of the 40 names, including one that differs
						// only in case, has its value skipped. The next iteration then starts on
						// the following key, so unknown members never stop the unpack.
						unpacker.Skip();
					}
				}
			}
			// The same result object is returned from both branches, whether the input was an
			// array or a map and whether or not it supplied every member.
			return result;
		}
	}
}
