/*
 * Converts a MasterObject to and from MessagePack. The constructor asks the SerializationContext
 * for one serializer per member type and keeps them in fields; after that the fields are only
 * read. PackToCore writes the object as a 67-entry map of string keys and values, with the keys in
 * ordinal string order. UnpackFromCore accepts two shapes: a positional array that follows the
 * same key order, or a keyed map that may list its keys in any order. Both unpack paths pass each
 * nested value to the cached serializer for that member, using a subtree unpacker for nested
 * arrays and maps. A member is overwritten only when a non-null value actually arrives.
 */
namespace MsgPack.Serialization.GeneratedSerializers
{
	/// <summary>
	/// Debuggers treat this class as non-user code, so with Just My Code enabled they step over its
	/// members instead of into them.
	/// </summary>
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	public class Comm_Core_Api_GenericObjects_Master_MasterObjectSerializer : global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MasterObject>
	{
		/// <summary>
		/// The key serializer. PackToCore writes each of the 67 map keys through this one string
		/// serializer, just before that key's value.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<string> _serializer0;
		/// <summary>
		/// Packs the four Int32 members: basic_revision, event_revision_flag, low_revision_flag and
		/// manifesto_revision_flag. UnpackFromCore does not use it; it reads those numbers through
		/// UnpackHelpers.UnpackNullableInt32Value instead.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<int> _serializer1;
		/// <summary>
		/// Serializer for the whole MBlogObject[] held in m_blog. It is map key 4 of 67 when
		/// packing and array slot 3 when unpacking positionally.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MBlog.MBlogObject[]> _serializer2;
		/// <summary>
		/// Whole-array serializer for m_campaign: key 5 of 67, slot 4 in the array form.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MCampaign.MCampaignObject[]> _serializer3;
		/// <summary>
		/// Serializer for m_card's MCardObject[]: key 6, slot 5.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MCard.MCardObject[]> _serializer4;
		/// <summary>
		/// Serializer for m_chara: key 7 of 67, positional slot 6.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MChara.MCharaObject[]> _serializer5;
		/// <summary>
		/// Serializer for m_chara_profile: key 8, slot 7.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MCharaProfile.MCharaProfileObject[]> _serializer6;
		/// <summary>
		/// Unlike most of its neighbours, this serializes one MEmergencyFlagObject rather than an
		/// array, so m_emergency_flag is a single nested object: key 9, slot 8.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MEmergencyFlag.MEmergencyFlagObject> _serializer7;
		/// <summary>
		/// Serializer for m_etude_emotion: key 10 of 67, slot 9.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MEtudeEmotion.MEtudeEmotionObject[]> _serializer8;
		/// <summary>
		/// Serializer for m_event: key 11, slot 10. It is written before m_event_banner because, in
		/// ordinal order, a shorter string sorts before a longer one that starts with it.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject[]> _serializer9;
		/// <summary>
		/// Serializer for m_event_banner: key 12, slot 11.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MEventBanner.MEventBannerObject[]> _serializer10;
		/// <summary>
		/// Serializer for m_event_boost_card: key 13, slot 12.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MEventBoostCard.MEventBoostCardObject[]> _serializer11;
		/// <summary>
		/// Serializer for m_event_card_level: key 14 of 67, slot 13.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MEventCardLevel.MEventCardLevelObject[]> _serializer12;
		/// <summary>
		/// Serializer for m_event_card_specialtraining: key 15, slot 14.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MEventCardSpecialtraining.MEventCardSpecialtrainingObject[]> _serializer13;
		/// <summary>
		/// Serializer for m_event_card_star: key 16, slot 15.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MEventCardStar.MEventCardStarObject[]> _serializer14;
		/// <summary>
		/// Serializer for m_event_cheer_place: key 17, slot 16.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MEventCheerPlace.MEventCheerPlaceObject[]> _serializer15;
		/// <summary>
		/// Serializer for m_event_kamepon: key 18, slot 17.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MEventKamepon.MEventKameponObject[]> _serializer16;
		/// <summary>
		/// Serializer for m_event_kamepon_sheet: key 19, slot 18.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MEventKameponSheet.MEventKameponSheetObject[]> _serializer17;
		/// <summary>
		/// Serializer for m_event_outing_spot: key 20, slot 19.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MEventOutingSpot.MEventOutingSpotObject[]> _serializer18;
		/// <summary>
		/// Serializer for m_event_point_loop_reward: key 21, slot 20. It precedes
		/// m_event_point_reward because 'l' sorts before 'r'.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MEventPointLoopReward.MEventPointLoopRewardObject[]> _serializer19;
		/// <summary>
		/// Serializer for m_event_point_reward: key 22, slot 21.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MEventPointReward.MEventPointRewardObject[]> _serializer20;
		/// <summary>
		/// Serializer for m_event_ranking_reward: key 23, slot 22.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MEventRankingReward.MEventRankingRewardObject[]> _serializer21;
		/// <summary>
		/// Serializer for m_event_sd_talk: key 24, slot 23.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MEventSdTalk.MEventSdTalkObject[]> _serializer22;
		/// <summary>
		/// Serializer for m_exchange: key 25, slot 24.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MExchange.MExchangeObject[]> _serializer23;
		/// <summary>
		/// Serializer for m_illust_album: key 26, slot 25.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MIllustAlbum.MIllustAlbumObject[]> _serializer24;
		/// <summary>
		/// Serializer for m_item: key 27, slot 26.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MItem.MItemObject[]> _serializer25;
		/// <summary>
		/// Serializer for m_music: key 28, slot 27.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MMusic.MMusicObject[]> _serializer26;
		/// <summary>
		/// Serializer for m_mypage_banner: key 29, slot 28.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MMypageBanner.MMypageBannerObject[]> _serializer27;
		/// <summary>
		/// Serializer for m_option_background: key 30, slot 29.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MOptionBackground.MOptionBackgroundObject[]> _serializer28;
		/// <summary>
		/// Serializer for m_player_rank: key 31, slot 30.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MPlayerRank.MPlayerRankObject[]> _serializer29;
		/// <summary>
		/// Serializer for m_product: key 32, slot 31.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MProduct.MProductObject[]> _serializer30;
		/// <summary>
		/// Serializer for m_product_bonus: key 33, slot 32.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MProductBonus.MProductBonusObject[]> _serializer31;
		/// <summary>
		/// Serializer for m_program: key 34, slot 33.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MProgram.MProgramObject[]> _serializer32;
		/// <summary>
		/// Serializer for m_program_etude: key 35, slot 34.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MProgramEtude.MProgramEtudeObject[]> _serializer33;
		/// <summary>
		/// Serializer for m_program_lesson: key 36, slot 35.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MProgramLesson.MProgramLessonObject[]> _serializer34;
		/// <summary>
		/// Serializer for m_program_lesson_mission: key 37, slot 36.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MProgramLessonMission.MProgramLessonMissionObject[]> _serializer35;
		/// <summary>
		/// Serializer for m_program_lesson_spot: key 38, slot 37.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot.MProgramLessonSpotObject[]> _serializer36;
		/// <summary>
		/// Serializer for m_program_outing: key 39, slot 38.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MProgramOuting.MProgramOutingObject[]> _serializer37;
		/// <summary>
		/// Serializer for m_program_performance: key 40, slot 39.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MProgramPerformance.MProgramPerformanceObject[]> _serializer38;
		/// <summary>
		/// Serializer for m_program_theater: key 41, slot 40.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MProgramTheater.MProgramTheaterObject[]> _serializer39;
		/// <summary>
		/// Serializer for m_scout: key 42, slot 41.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject[]> _serializer40;
		/// <summary>
		/// Serializer for m_skill_adlib: key 43, slot 42.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MSkillAdlib.MSkillAdlibObject[]> _serializer41;
		/// <summary>
		/// Serializer for m_skill_link: key 44, slot 43.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MSkillLink.MSkillLinkObject[]> _serializer42;
		/// <summary>
		/// Serializer for m_skill_link_special: key 45, slot 44.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MSkillLinkSpecial.MSkillLinkSpecialObject[]> _serializer43;
		/// <summary>
		/// Serializer for m_skill_star: key 46, slot 45.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MSkillStar.MSkillStarObject[]> _serializer44;
		/// <summary>
		/// Serializer for m_story_act: key 47, slot 46.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MStoryAct.MStoryActObject[]> _serializer45;
		/// <summary>
		/// Serializer for m_story_backstage: key 48, slot 47.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MStoryBackstage.MStoryBackstageObject[]> _serializer46;
		/// <summary>
		/// Serializer for m_story_backstage_episode: key 49, slot 48.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MStoryBackstageEpisode.MStoryBackstageEpisodeObject[]> _serializer47;
		/// <summary>
		/// Serializer for m_story_camp_backstage: key 50, slot 49.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MStoryCampBackstage.MStoryCampBackstageObject[]> _serializer48;
		/// <summary>
		/// Serializer for m_story_cross_backstage: key 51, slot 50.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MStoryCrossBackstage.MStoryCrossBackstageObject[]> _serializer49;
		/// <summary>
		/// Serializer for m_story_episode: key 52, slot 51.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MStoryEpisode.MStoryEpisodeObject[]> _serializer50;
		/// <summary>
		/// Serializer for m_story_event: key 53, slot 52.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MStoryEvent.MStoryEventObject[]> _serializer51;
		/// <summary>
		/// Serializer for m_story_event_episode: key 54, slot 53.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MStoryEventEpisode.MStoryEventEpisodeObject[]> _serializer52;
		/// <summary>
		/// Serializer for m_story_open: key 55, slot 54.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MStoryOpen.MStoryOpenObject[]> _serializer53;
		/// <summary>
		/// Serializer for m_story_program_lesson_episode: key 56, slot 55.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MStoryProgramLessonEpisode.MStoryProgramLessonEpisodeObject[]> _serializer54;
		/// <summary>
		/// Serializer for m_task_daily: key 57, slot 56.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MTaskDaily.MTaskDailyObject[]> _serializer55;
		/// <summary>
		/// Serializer for m_task_limited: key 58, slot 57.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MTaskLimited.MTaskLimitedObject[]> _serializer56;
		/// <summary>
		/// The second non-array member: one MTaskLimitedTermObject for m_task_limited_term, at key
		/// 59 and slot 58.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MTaskLimitedTerm.MTaskLimitedTermObject> _serializer57;
		/// <summary>
		/// Serializer for m_task_rookie: key 60, slot 59.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MTaskRookie.MTaskRookieObject[]> _serializer58;
		/// <summary>
		/// Serializer for m_task_weekly: key 61, slot 60.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MTaskWeekly.MTaskWeeklyObject[]> _serializer59;
		/// <summary>
		/// Serializer for m_title: key 62, slot 61.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MTitle.MTitleObject[]> _serializer60;
		/// <summary>
		/// Serializer for m_title_background: key 63, slot 62.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MTitleBackground.MTitleBackgroundObject[]> _serializer61;
		/// <summary>
		/// Serializer for m_voice: key 64, slot 63.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MVoice.MVoiceObject[]> _serializer62;
		/// <summary>
		/// Serializer for m_voice_package: key 65, slot 64.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MVoicePackage.MVoicePackageObject[]> _serializer63;
		/// <summary>
		/// Serializer for m_workspot, the last object member: key 66, slot 65. Only
		/// manifesto_revision_flag follows it.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MWorkspot.MWorkspotObject[]> _serializer64;
		
		/// <summary>
		/// Resolves all 65 serializers once, up front, so packing and unpacking never look one up
		/// per call. The base constructor receives the same context and runs before this body.
		/// </summary>
		public Comm_Core_Api_GenericObjects_Master_MasterObjectSerializer(global::MsgPack.Serialization.SerializationContext context) : 
				base(context)
		{
			// Every lookup repeats the same three steps: declare a schema local, set it to null,
			// then request the serializer. Passing a null PolymorphismSchema supplies no
			// polymorphism settings for that member type.
			global::MsgPack.Serialization.PolymorphismSchema schema0 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			// The string serializer comes first, but the order of lookups does not matter. Each
			// lookup is independent, and every field is assigned before PackToCore or
			// UnpackFromCore can run on this instance.
			this._serializer0 = context.GetSerializer<string>(schema0);
			global::MsgPack.Serialization.PolymorphismSchema schema1 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			// Int32 serializer, shared by all four revision/flag members when packing.
			this._serializer1 = context.GetSerializer<int>(schema1);
			global::MsgPack.Serialization.PolymorphismSchema schema2 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema2 = null;
			// From here on each request names the array type, not the element type, so the context
			// returns a serializer that handles the whole MBlogObject[] value, including its
			// length.
			this._serializer2 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MBlog.MBlogObject[]>(schema2);
			global::MsgPack.Serialization.PolymorphismSchema schema3 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema3 = null;
			this._serializer3 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MCampaign.MCampaignObject[]>(schema3);
			global::MsgPack.Serialization.PolymorphismSchema schema4 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema4 = null;
			this._serializer4 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MCard.MCardObject[]>(schema4);
			global::MsgPack.Serialization.PolymorphismSchema schema5 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema5 = null;
			this._serializer5 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MChara.MCharaObject[]>(schema5);
			global::MsgPack.Serialization.PolymorphismSchema schema6 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema6 = null;
			this._serializer6 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MCharaProfile.MCharaProfileObject[]>(schema6);
			global::MsgPack.Serialization.PolymorphismSchema schema7 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema7 = null;
			// One of two lookups for a non-array type; the other is for MTaskLimitedTermObject.
			this._serializer7 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MEmergencyFlag.MEmergencyFlagObject>(schema7);
			global::MsgPack.Serialization.PolymorphismSchema schema8 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema8 = null;
			this._serializer8 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MEtudeEmotion.MEtudeEmotionObject[]>(schema8);
			global::MsgPack.Serialization.PolymorphismSchema schema9 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema9 = null;
			this._serializer9 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject[]>(schema9);
			global::MsgPack.Serialization.PolymorphismSchema schema10 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema10 = null;
			this._serializer10 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MEventBanner.MEventBannerObject[]>(schema10);
			global::MsgPack.Serialization.PolymorphismSchema schema11 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema11 = null;
			this._serializer11 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MEventBoostCard.MEventBoostCardObject[]>(schema11);
			global::MsgPack.Serialization.PolymorphismSchema schema12 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema12 = null;
			this._serializer12 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MEventCardLevel.MEventCardLevelObject[]>(schema12);
			global::MsgPack.Serialization.PolymorphismSchema schema13 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema13 = null;
			this._serializer13 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MEventCardSpecialtraining.MEventCardSpecialtrainingObject[]>(schema13);
			global::MsgPack.Serialization.PolymorphismSchema schema14 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema14 = null;
			this._serializer14 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MEventCardStar.MEventCardStarObject[]>(schema14);
			global::MsgPack.Serialization.PolymorphismSchema schema15 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema15 = null;
			this._serializer15 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MEventCheerPlace.MEventCheerPlaceObject[]>(schema15);
			global::MsgPack.Serialization.PolymorphismSchema schema16 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema16 = null;
			this._serializer16 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MEventKamepon.MEventKameponObject[]>(schema16);
			global::MsgPack.Serialization.PolymorphismSchema schema17 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema17 = null;
			this._serializer17 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MEventKameponSheet.MEventKameponSheetObject[]>(schema17);
			global::MsgPack.Serialization.PolymorphismSchema schema18 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema18 = null;
			this._serializer18 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MEventOutingSpot.MEventOutingSpotObject[]>(schema18);
			global::MsgPack.Serialization.PolymorphismSchema schema19 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema19 = null;
			this._serializer19 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MEventPointLoopReward.MEventPointLoopRewardObject[]>(schema19);
			global::MsgPack.Serialization.PolymorphismSchema schema20 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema20 = null;
			this._serializer20 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MEventPointReward.MEventPointRewardObject[]>(schema20);
			global::MsgPack.Serialization.PolymorphismSchema schema21 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema21 = null;
			this._serializer21 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MEventRankingReward.MEventRankingRewardObject[]>(schema21);
			global::MsgPack.Serialization.PolymorphismSchema schema22 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema22 = null;
			this._serializer22 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MEventSdTalk.MEventSdTalkObject[]>(schema22);
			global::MsgPack.Serialization.PolymorphismSchema schema23 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema23 = null;
			this._serializer23 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MExchange.MExchangeObject[]>(schema23);
			global::MsgPack.Serialization.PolymorphismSchema schema24 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema24 = null;
			this._serializer24 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MIllustAlbum.MIllustAlbumObject[]>(schema24);
			global::MsgPack.Serialization.PolymorphismSchema schema25 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema25 = null;
			this._serializer25 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MItem.MItemObject[]>(schema25);
			global::MsgPack.Serialization.PolymorphismSchema schema26 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema26 = null;
			this._serializer26 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MMusic.MMusicObject[]>(schema26);
			global::MsgPack.Serialization.PolymorphismSchema schema27 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema27 = null;
			this._serializer27 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MMypageBanner.MMypageBannerObject[]>(schema27);
			global::MsgPack.Serialization.PolymorphismSchema schema28 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema28 = null;
			this._serializer28 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MOptionBackground.MOptionBackgroundObject[]>(schema28);
			global::MsgPack.Serialization.PolymorphismSchema schema29 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema29 = null;
			this._serializer29 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MPlayerRank.MPlayerRankObject[]>(schema29);
			global::MsgPack.Serialization.PolymorphismSchema schema30 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema30 = null;
			this._serializer30 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MProduct.MProductObject[]>(schema30);
			global::MsgPack.Serialization.PolymorphismSchema schema31 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema31 = null;
			this._serializer31 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MProductBonus.MProductBonusObject[]>(schema31);
			global::MsgPack.Serialization.PolymorphismSchema schema32 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema32 = null;
			this._serializer32 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MProgram.MProgramObject[]>(schema32);
			global::MsgPack.Serialization.PolymorphismSchema schema33 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema33 = null;
			this._serializer33 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MProgramEtude.MProgramEtudeObject[]>(schema33);
			global::MsgPack.Serialization.PolymorphismSchema schema34 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema34 = null;
			this._serializer34 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MProgramLesson.MProgramLessonObject[]>(schema34);
			global::MsgPack.Serialization.PolymorphismSchema schema35 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema35 = null;
			this._serializer35 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MProgramLessonMission.MProgramLessonMissionObject[]>(schema35);
			global::MsgPack.Serialization.PolymorphismSchema schema36 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema36 = null;
			this._serializer36 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot.MProgramLessonSpotObject[]>(schema36);
			global::MsgPack.Serialization.PolymorphismSchema schema37 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema37 = null;
			this._serializer37 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MProgramOuting.MProgramOutingObject[]>(schema37);
			global::MsgPack.Serialization.PolymorphismSchema schema38 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema38 = null;
			this._serializer38 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MProgramPerformance.MProgramPerformanceObject[]>(schema38);
			global::MsgPack.Serialization.PolymorphismSchema schema39 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema39 = null;
			this._serializer39 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MProgramTheater.MProgramTheaterObject[]>(schema39);
			global::MsgPack.Serialization.PolymorphismSchema schema40 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema40 = null;
			this._serializer40 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject[]>(schema40);
			global::MsgPack.Serialization.PolymorphismSchema schema41 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema41 = null;
			this._serializer41 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MSkillAdlib.MSkillAdlibObject[]>(schema41);
			global::MsgPack.Serialization.PolymorphismSchema schema42 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema42 = null;
			this._serializer42 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MSkillLink.MSkillLinkObject[]>(schema42);
			global::MsgPack.Serialization.PolymorphismSchema schema43 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema43 = null;
			this._serializer43 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MSkillLinkSpecial.MSkillLinkSpecialObject[]>(schema43);
			global::MsgPack.Serialization.PolymorphismSchema schema44 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema44 = null;
			this._serializer44 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MSkillStar.MSkillStarObject[]>(schema44);
			global::MsgPack.Serialization.PolymorphismSchema schema45 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema45 = null;
			this._serializer45 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MStoryAct.MStoryActObject[]>(schema45);
			global::MsgPack.Serialization.PolymorphismSchema schema46 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema46 = null;
			this._serializer46 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MStoryBackstage.MStoryBackstageObject[]>(schema46);
			global::MsgPack.Serialization.PolymorphismSchema schema47 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema47 = null;
			this._serializer47 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MStoryBackstageEpisode.MStoryBackstageEpisodeObject[]>(schema47);
			global::MsgPack.Serialization.PolymorphismSchema schema48 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema48 = null;
			this._serializer48 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MStoryCampBackstage.MStoryCampBackstageObject[]>(schema48);
			global::MsgPack.Serialization.PolymorphismSchema schema49 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema49 = null;
			this._serializer49 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MStoryCrossBackstage.MStoryCrossBackstageObject[]>(schema49);
			global::MsgPack.Serialization.PolymorphismSchema schema50 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema50 = null;
			this._serializer50 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MStoryEpisode.MStoryEpisodeObject[]>(schema50);
			global::MsgPack.Serialization.PolymorphismSchema schema51 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema51 = null;
			this._serializer51 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MStoryEvent.MStoryEventObject[]>(schema51);
			global::MsgPack.Serialization.PolymorphismSchema schema52 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema52 = null;
			this._serializer52 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MStoryEventEpisode.MStoryEventEpisodeObject[]>(schema52);
			global::MsgPack.Serialization.PolymorphismSchema schema53 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema53 = null;
			this._serializer53 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MStoryOpen.MStoryOpenObject[]>(schema53);
			global::MsgPack.Serialization.PolymorphismSchema schema54 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema54 = null;
			this._serializer54 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MStoryProgramLessonEpisode.MStoryProgramLessonEpisodeObject[]>(schema54);
			global::MsgPack.Serialization.PolymorphismSchema schema55 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema55 = null;
			this._serializer55 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MTaskDaily.MTaskDailyObject[]>(schema55);
			global::MsgPack.Serialization.PolymorphismSchema schema56 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema56 = null;
			this._serializer56 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MTaskLimited.MTaskLimitedObject[]>(schema56);
			global::MsgPack.Serialization.PolymorphismSchema schema57 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema57 = null;
			// The second single-object lookup, used for m_task_limited_term.
			this._serializer57 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MTaskLimitedTerm.MTaskLimitedTermObject>(schema57);
			global::MsgPack.Serialization.PolymorphismSchema schema58 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema58 = null;
			this._serializer58 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MTaskRookie.MTaskRookieObject[]>(schema58);
			global::MsgPack.Serialization.PolymorphismSchema schema59 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema59 = null;
			this._serializer59 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MTaskWeekly.MTaskWeeklyObject[]>(schema59);
			global::MsgPack.Serialization.PolymorphismSchema schema60 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema60 = null;
			this._serializer60 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MTitle.MTitleObject[]>(schema60);
			global::MsgPack.Serialization.PolymorphismSchema schema61 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema61 = null;
			this._serializer61 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MTitleBackground.MTitleBackgroundObject[]>(schema61);
			global::MsgPack.Serialization.PolymorphismSchema schema62 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema62 = null;
			this._serializer62 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MVoice.MVoiceObject[]>(schema62);
			global::MsgPack.Serialization.PolymorphismSchema schema63 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema63 = null;
			this._serializer63 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MVoicePackage.MVoicePackageObject[]>(schema63);
			global::MsgPack.Serialization.PolymorphismSchema schema64 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema64 = null;
			// Last lookup. Fields 2 through 64 now line up one-to-one with the 63 m_ keys, in the
			// same order PackToCore writes them.
			this._serializer64 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Master.MWorkspot.MWorkspotObject[]>(schema64);
		}
		
		/// <summary>
		/// Writes objectTree as one MessagePack map. Every member is written unconditionally: a
		/// null member value is still handed to its serializer and produces a key with a value, so
		/// the entry count never varies.
		/// </summary>
		protected override void PackToCore(global::MsgPack.Packer packer, global::Comm.Core.Api.GenericObjects.Master.MasterObject objectTree)
		{
			// The header promises exactly 67 key/value pairs: 3 leading Int32 keys, 63 m_ keys
			// (serializers 2 through 64), and manifesto_revision_flag, 3 + 63 + 1 = 67. If a
			// member is added or removed, this count must change with it, or a reader will pair
			// keys with the wrong values.
			packer.PackMapHeader(67);
			// Keys go out in ordinal string order. That is also the slot order the array branch of
			// UnpackFromCore expects, so basic_revision here corresponds to slot 0 there.
			this._serializer0.PackTo(packer, "basic_revision");
			this._serializer1.PackTo(packer, objectTree.basic_revision);
			// Each pair is the key through _serializer0, then the value through the member's own
			// serializer; swapping the two calls would corrupt the map.
			this._serializer0.PackTo(packer, "event_revision_flag");
			this._serializer1.PackTo(packer, objectTree.event_revision_flag);
			// low_revision_flag is the third and last of the leading Int32 keys, slot 2.
			this._serializer0.PackTo(packer, "low_revision_flag");
			this._serializer1.PackTo(packer, objectTree.low_revision_flag);
			// First nested member. Its serializer writes the whole MBlogObject[] inline as the
			// value of this pair.
			this._serializer0.PackTo(packer, "m_blog");
			this._serializer2.PackTo(packer, objectTree.m_blog);
			this._serializer0.PackTo(packer, "m_campaign");
			this._serializer3.PackTo(packer, objectTree.m_campaign);
			// m_card sorts after m_campaign because 'r' (in "card") comes after 'm' (in
			// "campaign") at the third letter after the prefix.
			this._serializer0.PackTo(packer, "m_card");
			this._serializer4.PackTo(packer, objectTree.m_card);
			this._serializer0.PackTo(packer, "m_chara");
			this._serializer5.PackTo(packer, objectTree.m_chara);
			this._serializer0.PackTo(packer, "m_chara_profile");
			this._serializer6.PackTo(packer, objectTree.m_chara_profile);
			// m_emergency_flag is written as a single nested object through _serializer7, not as
			// an array.
			this._serializer0.PackTo(packer, "m_emergency_flag");
			this._serializer7.PackTo(packer, objectTree.m_emergency_flag);
			this._serializer0.PackTo(packer, "m_etude_emotion");
			this._serializer8.PackTo(packer, objectTree.m_etude_emotion);
			// m_event comes before m_event_banner and the other m_event_ keys because a string
			// that is a prefix of another sorts first.
			this._serializer0.PackTo(packer, "m_event");
			this._serializer9.PackTo(packer, objectTree.m_event);
			this._serializer0.PackTo(packer, "m_event_banner");
			this._serializer10.PackTo(packer, objectTree.m_event_banner);
			this._serializer0.PackTo(packer, "m_event_boost_card");
			this._serializer11.PackTo(packer, objectTree.m_event_boost_card);
			this._serializer0.PackTo(packer, "m_event_card_level");
			this._serializer12.PackTo(packer, objectTree.m_event_card_level);
			this._serializer0.PackTo(packer, "m_event_card_specialtraining");
			this._serializer13.PackTo(packer, objectTree.m_event_card_specialtraining);
			this._serializer0.PackTo(packer, "m_event_card_star");
			this._serializer14.PackTo(packer, objectTree.m_event_card_star);
			this._serializer0.PackTo(packer, "m_event_cheer_place");
			this._serializer15.PackTo(packer, objectTree.m_event_cheer_place);
			this._serializer0.PackTo(packer, "m_event_kamepon");
			this._serializer16.PackTo(packer, objectTree.m_event_kamepon);
			this._serializer0.PackTo(packer, "m_event_kamepon_sheet");
			this._serializer17.PackTo(packer, objectTree.m_event_kamepon_sheet);
			this._serializer0.PackTo(packer, "m_event_outing_spot");
			this._serializer18.PackTo(packer, objectTree.m_event_outing_spot);
			// m_event_point_loop_reward precedes m_event_point_reward because "l" sorts before
			// "r".
			this._serializer0.PackTo(packer, "m_event_point_loop_reward");
			this._serializer19.PackTo(packer, objectTree.m_event_point_loop_reward);
			this._serializer0.PackTo(packer, "m_event_point_reward");
			this._serializer20.PackTo(packer, objectTree.m_event_point_reward);
			this._serializer0.PackTo(packer, "m_event_ranking_reward");
			this._serializer21.PackTo(packer, objectTree.m_event_ranking_reward);
			this._serializer0.PackTo(packer, "m_event_sd_talk");
			this._serializer22.PackTo(packer, objectTree.m_event_sd_talk);
			this._serializer0.PackTo(packer, "m_exchange");
			this._serializer23.PackTo(packer, objectTree.m_exchange);
			this._serializer0.PackTo(packer, "m_illust_album");
			this._serializer24.PackTo(packer, objectTree.m_illust_album);
			this._serializer0.PackTo(packer, "m_item");
			this._serializer25.PackTo(packer, objectTree.m_item);
			this._serializer0.PackTo(packer, "m_music");
			this._serializer26.PackTo(packer, objectTree.m_music);
			this._serializer0.PackTo(packer, "m_mypage_banner");
			this._serializer27.PackTo(packer, objectTree.m_mypage_banner);
			this._serializer0.PackTo(packer, "m_option_background");
			this._serializer28.PackTo(packer, objectTree.m_option_background);
			this._serializer0.PackTo(packer, "m_player_rank");
			this._serializer29.PackTo(packer, objectTree.m_player_rank);
			this._serializer0.PackTo(packer, "m_product");
			this._serializer30.PackTo(packer, objectTree.m_product);
			this._serializer0.PackTo(packer, "m_product_bonus");
			this._serializer31.PackTo(packer, objectTree.m_product_bonus);
			// m_program precedes its m_program_ variants for the same prefix rule that puts
			// m_event first.
			this._serializer0.PackTo(packer, "m_program");
			this._serializer32.PackTo(packer, objectTree.m_program);
			this._serializer0.PackTo(packer, "m_program_etude");
			this._serializer33.PackTo(packer, objectTree.m_program_etude);
			this._serializer0.PackTo(packer, "m_program_lesson");
			this._serializer34.PackTo(packer, objectTree.m_program_lesson);
			this._serializer0.PackTo(packer, "m_program_lesson_mission");
			this._serializer35.PackTo(packer, objectTree.m_program_lesson_mission);
			this._serializer0.PackTo(packer, "m_program_lesson_spot");
			this._serializer36.PackTo(packer, objectTree.m_program_lesson_spot);
			this._serializer0.PackTo(packer, "m_program_outing");
			this._serializer37.PackTo(packer, objectTree.m_program_outing);
			this._serializer0.PackTo(packer, "m_program_performance");
			this._serializer38.PackTo(packer, objectTree.m_program_performance);
			this._serializer0.PackTo(packer, "m_program_theater");
			this._serializer39.PackTo(packer, objectTree.m_program_theater);
			this._serializer0.PackTo(packer, "m_scout");
			this._serializer40.PackTo(packer, objectTree.m_scout);
			this._serializer0.PackTo(packer, "m_skill_adlib");
			this._serializer41.PackTo(packer, objectTree.m_skill_adlib);
			this._serializer0.PackTo(packer, "m_skill_link");
			this._serializer42.PackTo(packer, objectTree.m_skill_link);
			this._serializer0.PackTo(packer, "m_skill_link_special");
			this._serializer43.PackTo(packer, objectTree.m_skill_link_special);
			this._serializer0.PackTo(packer, "m_skill_star");
			this._serializer44.PackTo(packer, objectTree.m_skill_star);
			// The m_story_ group is written from m_story_act through
			// m_story_program_lesson_episode.
			this._serializer0.PackTo(packer, "m_story_act");
			this._serializer45.PackTo(packer, objectTree.m_story_act);
			this._serializer0.PackTo(packer, "m_story_backstage");
			this._serializer46.PackTo(packer, objectTree.m_story_backstage);
			this._serializer0.PackTo(packer, "m_story_backstage_episode");
			this._serializer47.PackTo(packer, objectTree.m_story_backstage_episode);
			this._serializer0.PackTo(packer, "m_story_camp_backstage");
			this._serializer48.PackTo(packer, objectTree.m_story_camp_backstage);
			this._serializer0.PackTo(packer, "m_story_cross_backstage");
			this._serializer49.PackTo(packer, objectTree.m_story_cross_backstage);
			this._serializer0.PackTo(packer, "m_story_episode");
			this._serializer50.PackTo(packer, objectTree.m_story_episode);
			this._serializer0.PackTo(packer, "m_story_event");
			this._serializer51.PackTo(packer, objectTree.m_story_event);
			this._serializer0.PackTo(packer, "m_story_event_episode");
			this._serializer52.PackTo(packer, objectTree.m_story_event_episode);
			this._serializer0.PackTo(packer, "m_story_open");
			this._serializer53.PackTo(packer, objectTree.m_story_open);
			this._serializer0.PackTo(packer, "m_story_program_lesson_episode");
			this._serializer54.PackTo(packer, objectTree.m_story_program_lesson_episode);
			this._serializer0.PackTo(packer, "m_task_daily");
			this._serializer55.PackTo(packer, objectTree.m_task_daily);
			this._serializer0.PackTo(packer, "m_task_limited");
			this._serializer56.PackTo(packer, objectTree.m_task_limited);
			// m_task_limited_term is the other single-object value, written through _serializer57.
			this._serializer0.PackTo(packer, "m_task_limited_term");
			this._serializer57.PackTo(packer, objectTree.m_task_limited_term);
			this._serializer0.PackTo(packer, "m_task_rookie");
			this._serializer58.PackTo(packer, objectTree.m_task_rookie);
			this._serializer0.PackTo(packer, "m_task_weekly");
			this._serializer59.PackTo(packer, objectTree.m_task_weekly);
			this._serializer0.PackTo(packer, "m_title");
			this._serializer60.PackTo(packer, objectTree.m_title);
			this._serializer0.PackTo(packer, "m_title_background");
			this._serializer61.PackTo(packer, objectTree.m_title_background);
			this._serializer0.PackTo(packer, "m_voice");
			this._serializer62.PackTo(packer, objectTree.m_voice);
			this._serializer0.PackTo(packer, "m_voice_package");
			this._serializer63.PackTo(packer, objectTree.m_voice_package);
			// m_workspot is written before manifesto_revision_flag because '_' (0x5F) sorts below
			// 'a' (0x61). So, although it shares the "m" start, manifesto_revision_flag is last,
			// at slot 66.
			this._serializer0.PackTo(packer, "m_workspot");
			this._serializer64.PackTo(packer, objectTree.m_workspot);
			// Final pair; after it the map holds exactly the 67 entries the header announced.
			this._serializer0.PackTo(packer, "manifesto_revision_flag");
			this._serializer1.PackTo(packer, objectTree.manifesto_revision_flag);
		}
		
		/// <summary>
		/// Builds a new MasterObject from the current value of unpacker. The value is either a
		/// positional array or a keyed map. A member that gets no value, or whose value decodes to
		/// null, keeps what the MasterObject constructor gave it.
		/// </summary>
		protected override global::Comm.Core.Api.GenericObjects.Master.MasterObject UnpackFromCore(global::MsgPack.Unpacker unpacker)
		{
			// A fresh instance per call, so nothing from an earlier unpack carries over. Its
			// constructor values are the fallback for every member not filled below.
			global::Comm.Core.Api.GenericObjects.Master.MasterObject result = default(global::Comm.Core.Api.GenericObjects.Master.MasterObject);
			result = new global::Comm.Core.Api.GenericObjects.Master.MasterObject();
			// An array header selects positional decoding. Any other token goes to the keyed loop
			// further down, which reads the entry count and then key/value pairs.
			if (unpacker.IsArrayHeader)
			{
				// Counts the slots processed so far. It is incremented after every slot whether or
				// not that slot existed in the payload, so it always equals the index of the slot
				// about to be tested.
				int nextItemPointer = 0;
				int itemsCount = 0;
				// The array length from the header. The method reads slots 0 up to the smaller of
				// itemsCount and 67, minus one. For example, an array of 5 fills the three Int32
				// members, m_blog and m_campaign, and leaves the rest as constructed.
				itemsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				// A Nullable default has no value, which lets the code tell an absent slot apart
				// from a received 0.
				global::System.Nullable<int> tmp0 = default(global::System.Nullable<int>);
				// Guards short arrays. With itemsCount 0, none of the 67 guards pass, and the
				// result is the bare constructed object.
				if ((nextItemPointer < itemsCount))
				{
					// No Read precedes this call, unlike the object slots: the helper moves to the
					// next value itself. The type and the text label are passed along with the
					// unpacker.
					tmp0 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MasterObject), "Int32 basic_revision");
				}
				// Copies only a real number. Without it, a missing slot would have to be assigned
				// something, and the constructor's value would be lost.
				if (tmp0.HasValue)
				{
					result.basic_revision = tmp0.Value;
				}
				// Moves on to slot 1.
				nextItemPointer = (nextItemPointer + 1);
				// Slot 1, event_revision_flag. With itemsCount 1, only basic_revision is read, and
				// this temporary stays without a value.
				global::System.Nullable<int> tmp1 = default(global::System.Nullable<int>);
				if ((nextItemPointer < itemsCount))
				{
					tmp1 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MasterObject), "Int32 event_revision_flag");
				}
				// A value-less result leaves event_revision_flag as constructed.
				if (tmp1.HasValue)
				{
					result.event_revision_flag = tmp1.Value;
				}
				nextItemPointer = (nextItemPointer + 1);
				// Slot 2, low_revision_flag, the last of the leading Int32 slots; it needs
				// itemsCount of at least 3.
				global::System.Nullable<int> tmp2 = default(global::System.Nullable<int>);
				if ((nextItemPointer < itemsCount))
				{
					tmp2 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MasterObject), "Int32 low_revision_flag");
				}
				if (tmp2.HasValue)
				{
					result.low_revision_flag = tmp2.Value;
				}
				// nextItemPointer becomes 3, the first object-valued slot.
				nextItemPointer = (nextItemPointer + 1);
				// Slot 3, m_blog. The temporary starts null, so an absent slot or a value that
				// decodes to null leaves result.m_blog untouched.
				global::Comm.Core.Api.GenericObjects.Master.MBlog.MBlogObject[] tmp3 = default(global::Comm.Core.Api.GenericObjects.Master.MBlog.MBlogObject[]);
				tmp3 = null;
				// Read only if the array has at least 4 items. With itemsCount 3, only the three
				// Int32 slots are filled, and every member from here on keeps its constructed
				// value.
				if ((nextItemPointer < itemsCount))
				{
					// Object slots advance the unpacker explicitly before inspecting the token,
					// whereas the Int32 helper advances on its own.
					if (!(unpacker.Read()))
					{
						// Read returns false when no more data is available even though the header
						// promised this slot. The exception carries 3, the position of the missing
						// item.
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(3);
					}
					// A scalar token, typically nil, is a single value, so it can go straight to
					// the member serializer on the shared unpacker.
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp3 = this._serializer2.UnpackFrom(unpacker);
					}
					else
					{
						// An array or map spans many tokens, so it is handed over through a
						// subtree unpacker that covers just this one collection.
						global::MsgPack.Unpacker subTreeUnpacker0 = default(global::MsgPack.Unpacker);
						subTreeUnpacker0 = null;
						// ReadSubtree runs before the try. If it throws, the finally below is
						// never entered, and there is nothing to dispose.
						subTreeUnpacker0 = unpacker.ReadSubtree();
						try
						{
							tmp3 = this._serializer2.UnpackFrom(subTreeUnpacker0);
						}
						finally
						{
							// Disposing in finally releases the subtree unpacker even when
							// _serializer2 throws partway through the collection.
							if ((subTreeUnpacker0 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker0)).Dispose();
							}
						}
					}
				}
				// The assignment is skipped on null, so a nil in the payload does not replace
				// whatever the MasterObject constructor put in m_blog.
				if ((tmp3 != null))
				{
					result.m_blog = tmp3;
				}
				// Advances to slot 4 whether or not slot 3 was present, keeping nextItemPointer
				// equal to the next slot index.
				nextItemPointer = (nextItemPointer + 1);
				// Slot 4, m_campaign, decoded by _serializer3 with the same read, branch and
				// null-guard sequence as slot 3.
				global::Comm.Core.Api.GenericObjects.Master.MCampaign.MCampaignObject[] tmp4 = default(global::Comm.Core.Api.GenericObjects.Master.MCampaign.MCampaignObject[]);
				tmp4 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						// A stream that ends here reports missing item 4.
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(4);
					}
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp4 = this._serializer3.UnpackFrom(unpacker);
					}
					else
					{
						// A nested MCampaignObject[] arrives as an array header and takes this
						// subtree path.
						global::MsgPack.Unpacker subTreeUnpacker1 = default(global::MsgPack.Unpacker);
						subTreeUnpacker1 = null;
						subTreeUnpacker1 = unpacker.ReadSubtree();
						try
						{
							tmp4 = this._serializer3.UnpackFrom(subTreeUnpacker1);
						}
						finally
						{
							if ((subTreeUnpacker1 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker1)).Dispose();
							}
						}
					}
				}
				if ((tmp4 != null))
				{
					result.m_campaign = tmp4;
				}
				nextItemPointer = (nextItemPointer + 1);
				// Slot 5, m_card, through _serializer4. It needs itemsCount of 6 or more; an array
				// of exactly 5 stops after m_campaign.
				global::Comm.Core.Api.GenericObjects.Master.MCard.MCardObject[] tmp5 = default(global::Comm.Core.Api.GenericObjects.Master.MCard.MCardObject[]);
				tmp5 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(5);
					}
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp5 = this._serializer4.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker subTreeUnpacker2 = default(global::MsgPack.Unpacker);
						subTreeUnpacker2 = null;
						subTreeUnpacker2 = unpacker.ReadSubtree();
						try
						{
							tmp5 = this._serializer4.UnpackFrom(subTreeUnpacker2);
						}
						finally
						{
							if ((subTreeUnpacker2 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker2)).Dispose();
							}
						}
					}
				}
				// A null result keeps the constructor's m_card.
				if ((tmp5 != null))
				{
					result.m_card = tmp5;
				}
				nextItemPointer = (nextItemPointer + 1);
				// Slot 6 fills m_chara through _serializer5.
				global::Comm.Core.Api.GenericObjects.Master.MChara.MCharaObject[] tmp6 = default(global::Comm.Core.Api.GenericObjects.Master.MChara.MCharaObject[]);
				tmp6 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						// The reported index is 6, the slot position, not an element count.
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(6);
					}
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp6 = this._serializer5.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker subTreeUnpacker3 = default(global::MsgPack.Unpacker);
						subTreeUnpacker3 = null;
						subTreeUnpacker3 = unpacker.ReadSubtree();
						try
						{
							tmp6 = this._serializer5.UnpackFrom(subTreeUnpacker3);
						}
						finally
						{
							if ((subTreeUnpacker3 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker3)).Dispose();
							}
						}
					}
				}
				if ((tmp6 != null))
				{
					result.m_chara = tmp6;
				}
				// nextItemPointer becomes 7 whether or not m_chara was present.
				nextItemPointer = (nextItemPointer + 1);
				// Slot 7, m_chara_profile, through _serializer6.
				global::Comm.Core.Api.GenericObjects.Master.MCharaProfile.MCharaProfileObject[] tmp7 = default(global::Comm.Core.Api.GenericObjects.Master.MCharaProfile.MCharaProfileObject[]);
				tmp7 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(7);
					}
					// For a nil token, this branch passes the unpacker as is; a null result is
					// then ignored by the check further down.
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp7 = this._serializer6.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker subTreeUnpacker4 = default(global::MsgPack.Unpacker);
						subTreeUnpacker4 = null;
						subTreeUnpacker4 = unpacker.ReadSubtree();
						try
						{
							// The member serializer sees only the items of this collection, so it
							// cannot read into slot 8.
							tmp7 = this._serializer6.UnpackFrom(subTreeUnpacker4);
						}
						finally
						{
							if ((subTreeUnpacker4 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker4)).Dispose();
							}
						}
					}
				}
				if ((tmp7 != null))
				{
					result.m_chara_profile = tmp7;
				}
				nextItemPointer = (nextItemPointer + 1);
				// Slot 8 differs from its neighbours: m_emergency_flag is a single
				// MEmergencyFlagObject decoded by _serializer7, not an array.
				global::Comm.Core.Api.GenericObjects.Master.MEmergencyFlag.MEmergencyFlagObject tmp8 = default(global::Comm.Core.Api.GenericObjects.Master.MEmergencyFlag.MEmergencyFlagObject);
				tmp8 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(8);
					}
					// A packed object arrives as a map or array header, so it takes the subtree
					// branch. A nil stays on this scalar branch.
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp8 = this._serializer7.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker subTreeUnpacker5 = default(global::MsgPack.Unpacker);
						subTreeUnpacker5 = null;
						subTreeUnpacker5 = unpacker.ReadSubtree();
						try
						{
							tmp8 = this._serializer7.UnpackFrom(subTreeUnpacker5);
						}
						finally
						{
							if ((subTreeUnpacker5 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker5)).Dispose();
							}
						}
					}
				}
				// A null result leaves the constructor's m_emergency_flag in place.
				if ((tmp8 != null))
				{
					result.m_emergency_flag = tmp8;
				}
				nextItemPointer = (nextItemPointer + 1);
				// Slot 9, m_etude_emotion, via _serializer8.
				global::Comm.Core.Api.GenericObjects.Master.MEtudeEmotion.MEtudeEmotionObject[] tmp9 = default(global::Comm.Core.Api.GenericObjects.Master.MEtudeEmotion.MEtudeEmotionObject[]);
				tmp9 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						// Reports missing item 9 if the data runs out here.
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(9);
					}
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp9 = this._serializer8.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker subTreeUnpacker6 = default(global::MsgPack.Unpacker);
						subTreeUnpacker6 = null;
						// Subtree unpacker for the MEtudeEmotionObject[] collection.
						subTreeUnpacker6 = unpacker.ReadSubtree();
						try
						{
							tmp9 = this._serializer8.UnpackFrom(subTreeUnpacker6);
						}
						finally
						{
							if ((subTreeUnpacker6 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker6)).Dispose();
							}
						}
					}
				}
				if ((tmp9 != null))
				{
					result.m_etude_emotion = tmp9;
				}
				nextItemPointer = (nextItemPointer + 1);
				// Slot 10, m_event, through _serializer9. Here the position decides the target,
				// not a name, so the writer must have used the same 67-slot order.
				global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject[] tmp10 = default(global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject[]);
				tmp10 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(10);
					}
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp10 = this._serializer9.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker subTreeUnpacker7 = default(global::MsgPack.Unpacker);
						subTreeUnpacker7 = null;
						subTreeUnpacker7 = unpacker.ReadSubtree();
						try
						{
							tmp10 = this._serializer9.UnpackFrom(subTreeUnpacker7);
						}
						finally
						{
							if ((subTreeUnpacker7 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker7)).Dispose();
							}
						}
					}
				}
				if ((tmp10 != null))
				{
					result.m_event = tmp10;
				}
				// The slot counter moves to 11.
				nextItemPointer = (nextItemPointer + 1);
				// Slot 11, m_event_banner, via _serializer10. It is read only when itemsCount is
				// at least 12.
				global::Comm.Core.Api.GenericObjects.Master.MEventBanner.MEventBannerObject[] tmp11 = default(global::Comm.Core.Api.GenericObjects.Master.MEventBanner.MEventBannerObject[]);
				tmp11 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						// Missing item 11 when Read finds no more data.
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(11);
					}
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp11 = this._serializer10.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker subTreeUnpacker8 = default(global::MsgPack.Unpacker);
						subTreeUnpacker8 = null;
						subTreeUnpacker8 = unpacker.ReadSubtree();
						try
						{
							tmp11 = this._serializer10.UnpackFrom(subTreeUnpacker8);
						}
						finally
						{
							if ((subTreeUnpacker8 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker8)).Dispose();
							}
						}
					}
				}
				if ((tmp11 != null))
				{
					result.m_event_banner = tmp11;
				}
				nextItemPointer = (nextItemPointer + 1);
				// Slot 12, m_event_boost_card, via _serializer11.
				global::Comm.Core.Api.GenericObjects.Master.MEventBoostCard.MEventBoostCardObject[] tmp12 = default(global::Comm.Core.Api.GenericObjects.Master.MEventBoostCard.MEventBoostCardObject[]);
				tmp12 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(12);
					}
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp12 = this._serializer11.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker subTreeUnpacker9 = default(global::MsgPack.Unpacker);
						subTreeUnpacker9 = null;
						// A bounded reader over this slot's MEventBoostCardObject[].
						subTreeUnpacker9 = unpacker.ReadSubtree();
						try
						{
							tmp12 = this._serializer11.UnpackFrom(subTreeUnpacker9);
						}
						finally
						{
							if ((subTreeUnpacker9 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker9)).Dispose();
							}
						}
					}
				}
				// Null keeps the constructor value of m_event_boost_card.
				if ((tmp12 != null))
				{
					result.m_event_boost_card = tmp12;
				}
				nextItemPointer = (nextItemPointer + 1);
				// Slot 13, m_event_card_level, decoded by _serializer12. An array of 13 items ends
				// just before this slot.
				global::Comm.Core.Api.GenericObjects.Master.MEventCardLevel.MEventCardLevelObject[] tmp13 = default(global::Comm.Core.Api.GenericObjects.Master.MEventCardLevel.MEventCardLevelObject[]);
				tmp13 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						// Reports 13 when the stream ends before this value.
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(13);
					}
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp13 = this._serializer12.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker subTreeUnpacker10 = default(global::MsgPack.Unpacker);
						subTreeUnpacker10 = null;
						subTreeUnpacker10 = unpacker.ReadSubtree();
						try
						{
							tmp13 = this._serializer12.UnpackFrom(subTreeUnpacker10);
						}
						finally
						{
							if ((subTreeUnpacker10 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker10)).Dispose();
							}
						}
					}
				}
				if ((tmp13 != null))
				{
					result.m_event_card_level = tmp13;
				}
				nextItemPointer = (nextItemPointer + 1);
				// Slot 14, m_event_card_specialtraining, via _serializer13.
				global::Comm.Core.Api.GenericObjects.Master.MEventCardSpecialtraining.MEventCardSpecialtrainingObject[] tmp14 = default(global::Comm.Core.Api.GenericObjects.Master.MEventCardSpecialtraining.MEventCardSpecialtrainingObject[]);
				tmp14 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(14);
					}
					// Non-collection tokens for this slot go straight to _serializer13 on the
					// shared unpacker.
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp14 = this._serializer13.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker subTreeUnpacker11 = default(global::MsgPack.Unpacker);
						subTreeUnpacker11 = null;
						subTreeUnpacker11 = unpacker.ReadSubtree();
						try
						{
							tmp14 = this._serializer13.UnpackFrom(subTreeUnpacker11);
						}
						finally
						{
							if ((subTreeUnpacker11 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker11)).Dispose();
							}
						}
					}
				}
				if ((tmp14 != null))
				{
					result.m_event_card_specialtraining = tmp14;
				}
				// The counter moves to 15.
				nextItemPointer = (nextItemPointer + 1);
				// Slot 15, m_event_card_star, via _serializer14.
				global::Comm.Core.Api.GenericObjects.Master.MEventCardStar.MEventCardStarObject[] tmp15 = default(global::Comm.Core.Api.GenericObjects.Master.MEventCardStar.MEventCardStarObject[]);
				tmp15 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(15);
					}
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp15 = this._serializer14.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker subTreeUnpacker12 = default(global::MsgPack.Unpacker);
						subTreeUnpacker12 = null;
						// The subtree covers only this collection; the parent resumes after it
						// once the subtree is disposed.
						subTreeUnpacker12 = unpacker.ReadSubtree();
						try
						{
							tmp15 = this._serializer14.UnpackFrom(subTreeUnpacker12);
						}
						finally
						{
							if ((subTreeUnpacker12 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker12)).Dispose();
							}
						}
					}
				}
				// A null m_event_card_star result is ignored.
				if ((tmp15 != null))
				{
					result.m_event_card_star = tmp15;
				}
				nextItemPointer = (nextItemPointer + 1);
				// Slot 16, m_event_cheer_place, via _serializer15; it needs itemsCount of at least
				// 17.
				global::Comm.Core.Api.GenericObjects.Master.MEventCheerPlace.MEventCheerPlaceObject[] tmp16 = default(global::Comm.Core.Api.GenericObjects.Master.MEventCheerPlace.MEventCheerPlaceObject[]);
				tmp16 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						// Truncated data here reports missing item 16.
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(16);
					}
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp16 = this._serializer15.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker subTreeUnpacker13 = default(global::MsgPack.Unpacker);
						subTreeUnpacker13 = null;
						subTreeUnpacker13 = unpacker.ReadSubtree();
						try
						{
							tmp16 = this._serializer15.UnpackFrom(subTreeUnpacker13);
						}
						finally
						{
							if ((subTreeUnpacker13 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker13)).Dispose();
							}
						}
					}
				}
				if ((tmp16 != null))
				{
					result.m_event_cheer_place = tmp16;
				}
				nextItemPointer = (nextItemPointer + 1);
				// Slot 17, m_event_kamepon, via _serializer16.
				global::Comm.Core.Api.GenericObjects.Master.MEventKamepon.MEventKameponObject[] tmp17 = default(global::Comm.Core.Api.GenericObjects.Master.MEventKamepon.MEventKameponObject[]);
				tmp17 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(17);
					}
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp17 = this._serializer16.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker subTreeUnpacker14 = default(global::MsgPack.Unpacker);
						subTreeUnpacker14 = null;
						// Subtree for the MEventKameponObject[] value.
						subTreeUnpacker14 = unpacker.ReadSubtree();
						try
						{
							tmp17 = this._serializer16.UnpackFrom(subTreeUnpacker14);
						}
						finally
						{
							if ((subTreeUnpacker14 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker14)).Dispose();
							}
						}
					}
				}
				if ((tmp17 != null))
				{
					result.m_event_kamepon = tmp17;
				}
				// The counter moves to 18.
				nextItemPointer = (nextItemPointer + 1);
				// Slot 18, m_event_kamepon_sheet, via _serializer17. It immediately follows slot
				// 17 because the key order is ordinal.
				global::Comm.Core.Api.GenericObjects.Master.MEventKameponSheet.MEventKameponSheetObject[] tmp18 = default(global::Comm.Core.Api.GenericObjects.Master.MEventKameponSheet.MEventKameponSheetObject[]);
				tmp18 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						// Reports 18 for a missing item.
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(18);
					}
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp18 = this._serializer17.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker subTreeUnpacker15 = default(global::MsgPack.Unpacker);
						subTreeUnpacker15 = null;
						subTreeUnpacker15 = unpacker.ReadSubtree();
						try
						{
							tmp18 = this._serializer17.UnpackFrom(subTreeUnpacker15);
						}
						finally
						{
							if ((subTreeUnpacker15 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker15)).Dispose();
							}
						}
					}
				}
				// Null leaves m_event_kamepon_sheet as constructed.
				if ((tmp18 != null))
				{
					result.m_event_kamepon_sheet = tmp18;
				}
				nextItemPointer = (nextItemPointer + 1);
				// Slot 19, m_event_outing_spot, via _serializer18.
				global::Comm.Core.Api.GenericObjects.Master.MEventOutingSpot.MEventOutingSpotObject[] tmp19 = default(global::Comm.Core.Api.GenericObjects.Master.MEventOutingSpot.MEventOutingSpotObject[]);
				tmp19 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(19);
					}
					// A nil token, or another non-collection token, goes directly to
					// _serializer18.
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp19 = this._serializer18.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker subTreeUnpacker16 = default(global::MsgPack.Unpacker);
						subTreeUnpacker16 = null;
						subTreeUnpacker16 = unpacker.ReadSubtree();
						try
						{
							tmp19 = this._serializer18.UnpackFrom(subTreeUnpacker16);
						}
						finally
						{
							if ((subTreeUnpacker16 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker16)).Dispose();
							}
						}
					}
				}
				if ((tmp19 != null))
				{
					result.m_event_outing_spot = tmp19;
				}
				nextItemPointer = (nextItemPointer + 1);
				// Slot 20, m_event_point_loop_reward, via _serializer19.
				global::Comm.Core.Api.GenericObjects.Master.MEventPointLoopReward.MEventPointLoopRewardObject[] tmp20 = default(global::Comm.Core.Api.GenericObjects.Master.MEventPointLoopReward.MEventPointLoopRewardObject[]);
				tmp20 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						// Missing item 20 when Read fails.
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(20);
					}
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp20 = this._serializer19.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker subTreeUnpacker17 = default(global::MsgPack.Unpacker);
						subTreeUnpacker17 = null;
						// Subtree reader for this slot's reward array.
						subTreeUnpacker17 = unpacker.ReadSubtree();
						try
						{
							tmp20 = this._serializer19.UnpackFrom(subTreeUnpacker17);
						}
						finally
						{
							if ((subTreeUnpacker17 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker17)).Dispose();
							}
						}
					}
				}
				if ((tmp20 != null))
				{
					result.m_event_point_loop_reward = tmp20;
				}
				nextItemPointer = (nextItemPointer + 1);
				// Slot 21, m_event_point_reward, via _serializer20; read only with itemsCount of
				// 22 or more.
				global::Comm.Core.Api.GenericObjects.Master.MEventPointReward.MEventPointRewardObject[] tmp21 = default(global::Comm.Core.Api.GenericObjects.Master.MEventPointReward.MEventPointRewardObject[]);
				tmp21 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(21);
					}
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp21 = this._serializer20.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker subTreeUnpacker18 = default(global::MsgPack.Unpacker);
						subTreeUnpacker18 = null;
						subTreeUnpacker18 = unpacker.ReadSubtree();
						try
						{
							tmp21 = this._serializer20.UnpackFrom(subTreeUnpacker18);
						}
						finally
						{
							if ((subTreeUnpacker18 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker18)).Dispose();
							}
						}
					}
				}
				// A null result does not overwrite m_event_point_reward.
				if ((tmp21 != null))
				{
					result.m_event_point_reward = tmp21;
				}
				nextItemPointer = (nextItemPointer + 1);
				// Slot 22, m_event_ranking_reward, via _serializer21.
				global::Comm.Core.Api.GenericObjects.Master.MEventRankingReward.MEventRankingRewardObject[] tmp22 = default(global::Comm.Core.Api.GenericObjects.Master.MEventRankingReward.MEventRankingRewardObject[]);
				tmp22 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						// Reports 22 if the stream ends before this value.
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(22);
					}
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp22 = this._serializer21.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker subTreeUnpacker19 = default(global::MsgPack.Unpacker);
						subTreeUnpacker19 = null;
						subTreeUnpacker19 = unpacker.ReadSubtree();
						try
						{
							tmp22 = this._serializer21.UnpackFrom(subTreeUnpacker19);
						}
						finally
						{
							if ((subTreeUnpacker19 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker19)).Dispose();
							}
						}
					}
				}
				if ((tmp22 != null))
				{
					result.m_event_ranking_reward = tmp22;
				}
				// The counter moves to 23.
				nextItemPointer = (nextItemPointer + 1);
				// Slot 23, m_event_sd_talk, via _serializer22.
				global::Comm.Core.Api.GenericObjects.Master.MEventSdTalk.MEventSdTalkObject[] tmp23 = default(global::Comm.Core.Api.GenericObjects.Master.MEventSdTalk.MEventSdTalkObject[]);
				tmp23 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(23);
					}
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp23 = this._serializer22.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker subTreeUnpacker20 = default(global::MsgPack.Unpacker);
						subTreeUnpacker20 = null;
						// The subtree is disposed in the finally block even if _serializer22
						// throws.
						subTreeUnpacker20 = unpacker.ReadSubtree();
						try
						{
							tmp23 = this._serializer22.UnpackFrom(subTreeUnpacker20);
						}
						finally
						{
							if ((subTreeUnpacker20 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker20)).Dispose();
							}
						}
					}
				}
				if ((tmp23 != null))
				{
					result.m_event_sd_talk = tmp23;
				}
				nextItemPointer = (nextItemPointer + 1);
				// Slot 24, m_exchange, via _serializer23.
				global::Comm.Core.Api.GenericObjects.Master.MExchange.MExchangeObject[] tmp24 = default(global::Comm.Core.Api.GenericObjects.Master.MExchange.MExchangeObject[]);
				tmp24 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						// Missing item 24.
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(24);
					}
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp24 = this._serializer23.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker subTreeUnpacker21 = default(global::MsgPack.Unpacker);
						subTreeUnpacker21 = null;
						subTreeUnpacker21 = unpacker.ReadSubtree();
						try
						{
							tmp24 = this._serializer23.UnpackFrom(subTreeUnpacker21);
						}
						finally
						{
							if ((subTreeUnpacker21 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker21)).Dispose();
							}
						}
					}
				}
				// Null keeps the constructed m_exchange.
				if ((tmp24 != null))
				{
					result.m_exchange = tmp24;
				}
				nextItemPointer = (nextItemPointer + 1);
				// Slot 25, m_illust_album, via _serializer24.
				global::Comm.Core.Api.GenericObjects.Master.MIllustAlbum.MIllustAlbumObject[] tmp25 = default(global::Comm.Core.Api.GenericObjects.Master.MIllustAlbum.MIllustAlbumObject[]);
				tmp25 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(25);
					}
					// A scalar token here means the value is not a collection; it goes straight to
					// _serializer24.
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp25 = this._serializer24.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker subTreeUnpacker22 = default(global::MsgPack.Unpacker);
						subTreeUnpacker22 = null;
						subTreeUnpacker22 = unpacker.ReadSubtree();
						try
						{
							tmp25 = this._serializer24.UnpackFrom(subTreeUnpacker22);
						}
						finally
						{
							if ((subTreeUnpacker22 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker22)).Dispose();
							}
						}
					}
				}
				if ((tmp25 != null))
				{
					result.m_illust_album = tmp25;
				}
				nextItemPointer = (nextItemPointer + 1);
				// Slot 26, m_item, via _serializer25. An array of 26 items stops right before this
				// slot.
				global::Comm.Core.Api.GenericObjects.Master.MItem.MItemObject[] tmp26 = default(global::Comm.Core.Api.GenericObjects.Master.MItem.MItemObject[]);
				tmp26 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						// Reports 26 on early end of data.
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(26);
					}
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp26 = this._serializer25.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker subTreeUnpacker23 = default(global::MsgPack.Unpacker);
						subTreeUnpacker23 = null;
						subTreeUnpacker23 = unpacker.ReadSubtree();
						try
						{
							tmp26 = this._serializer25.UnpackFrom(subTreeUnpacker23);
						}
						finally
						{
							if ((subTreeUnpacker23 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker23)).Dispose();
							}
						}
					}
				}
				if ((tmp26 != null))
				{
					result.m_item = tmp26;
				}
				// The counter moves to 27.
				nextItemPointer = (nextItemPointer + 1);
				// Slot 27, m_music, via _serializer26.
				global::Comm.Core.Api.GenericObjects.Master.MMusic.MMusicObject[] tmp27 = default(global::Comm.Core.Api.GenericObjects.Master.MMusic.MMusicObject[]);
				tmp27 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(27);
					}
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp27 = this._serializer26.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker subTreeUnpacker24 = default(global::MsgPack.Unpacker);
						subTreeUnpacker24 = null;
						// Subtree reader bounded to the MMusicObject[] collection.
						subTreeUnpacker24 = unpacker.ReadSubtree();
						try
						{
							tmp27 = this._serializer26.UnpackFrom(subTreeUnpacker24);
						}
						finally
						{
							if ((subTreeUnpacker24 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker24)).Dispose();
							}
						}
					}
				}
				if ((tmp27 != null))
				{
					result.m_music = tmp27;
				}
				nextItemPointer = (nextItemPointer + 1);
				// Slot 28, m_mypage_banner, via _serializer27.
				global::Comm.Core.Api.GenericObjects.Master.MMypageBanner.MMypageBannerObject[] tmp28 = default(global::Comm.Core.Api.GenericObjects.Master.MMypageBanner.MMypageBannerObject[]);
				tmp28 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						// Missing item 28.
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(28);
					}
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp28 = this._serializer27.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker subTreeUnpacker25 = default(global::MsgPack.Unpacker);
						subTreeUnpacker25 = null;
						subTreeUnpacker25 = unpacker.ReadSubtree();
						try
						{
							tmp28 = this._serializer27.UnpackFrom(subTreeUnpacker25);
						}
						finally
						{
							if ((subTreeUnpacker25 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker25)).Dispose();
							}
						}
					}
				}
				// Null leaves m_mypage_banner as constructed.
				if ((tmp28 != null))
				{
					result.m_mypage_banner = tmp28;
				}
				nextItemPointer = (nextItemPointer + 1);
				// Slot 29, m_option_background, via _serializer28.
				global::Comm.Core.Api.GenericObjects.Master.MOptionBackground.MOptionBackgroundObject[] tmp29 = default(global::Comm.Core.Api.GenericObjects.Master.MOptionBackground.MOptionBackgroundObject[]);
				tmp29 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(29);
					}
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp29 = this._serializer28.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker subTreeUnpacker26 = default(global::MsgPack.Unpacker);
						subTreeUnpacker26 = null;
						// The member serializer reads only within this subtree.
						subTreeUnpacker26 = unpacker.ReadSubtree();
						try
						{
							tmp29 = this._serializer28.UnpackFrom(subTreeUnpacker26);
						}
						finally
						{
							if ((subTreeUnpacker26 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker26)).Dispose();
							}
						}
					}
				}
				if ((tmp29 != null))
				{
					result.m_option_background = tmp29;
				}
				nextItemPointer = (nextItemPointer + 1);
				// Slot 30, m_player_rank, via _serializer29; it needs itemsCount of at least 31.
				global::Comm.Core.Api.GenericObjects.Master.MPlayerRank.MPlayerRankObject[] tmp30 = default(global::Comm.Core.Api.GenericObjects.Master.MPlayerRank.MPlayerRankObject[]);
				tmp30 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						// Reports 30 when the stream ends here.
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(30);
					}
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp30 = this._serializer29.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker subTreeUnpacker27 = default(global::MsgPack.Unpacker);
						subTreeUnpacker27 = null;
						subTreeUnpacker27 = unpacker.ReadSubtree();
						try
						{
							tmp30 = this._serializer29.UnpackFrom(subTreeUnpacker27);
						}
						finally
						{
							if ((subTreeUnpacker27 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker27)).Dispose();
							}
						}
					}
				}
				if ((tmp30 != null))
				{
					result.m_player_rank = tmp30;
				}
				// The counter moves to 31.
				nextItemPointer = (nextItemPointer + 1);
				// Slot 31, m_product, via _serializer30.
				global::Comm.Core.Api.GenericObjects.Master.MProduct.MProductObject[] tmp31 = default(global::Comm.Core.Api.GenericObjects.Master.MProduct.MProductObject[]);
				tmp31 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(31);
					}
					// Non-collection tokens, such as nil, go directly to _serializer30.
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp31 = this._serializer30.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker subTreeUnpacker28 = default(global::MsgPack.Unpacker);
						subTreeUnpacker28 = null;
						subTreeUnpacker28 = unpacker.ReadSubtree();
						try
						{
							tmp31 = this._serializer30.UnpackFrom(subTreeUnpacker28);
						}
						finally
						{
							if ((subTreeUnpacker28 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker28)).Dispose();
							}
						}
					}
				}
				if ((tmp31 != null))
				{
					result.m_product = tmp31;
				}
				nextItemPointer = (nextItemPointer + 1);
				// Slot 32, m_product_bonus, via _serializer31.
				global::Comm.Core.Api.GenericObjects.Master.MProductBonus.MProductBonusObject[] tmp32 = default(global::Comm.Core.Api.GenericObjects.Master.MProductBonus.MProductBonusObject[]);
				tmp32 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						// Missing item 32.
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(32);
					}
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp32 = this._serializer31.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker subTreeUnpacker29 = default(global::MsgPack.Unpacker);
						subTreeUnpacker29 = null;
						subTreeUnpacker29 = unpacker.ReadSubtree();
						try
						{
							tmp32 = this._serializer31.UnpackFrom(subTreeUnpacker29);
						}
						finally
						{
							if ((subTreeUnpacker29 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker29)).Dispose();
							}
						}
					}
				}
				// Null does not replace m_product_bonus.
				if ((tmp32 != null))
				{
					result.m_product_bonus = tmp32;
				}
				nextItemPointer = (nextItemPointer + 1);
				// Slot 33, m_program, via _serializer32. It comes before the other m_program_
				// slots because of the prefix ordering used in PackToCore.
				global::Comm.Core.Api.GenericObjects.Master.MProgram.MProgramObject[] tmp33 = default(global::Comm.Core.Api.GenericObjects.Master.MProgram.MProgramObject[]);
				tmp33 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(33);
					}
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp33 = this._serializer32.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker subTreeUnpacker30 = default(global::MsgPack.Unpacker);
						subTreeUnpacker30 = null;
						// Subtree for the MProgramObject[] value.
						subTreeUnpacker30 = unpacker.ReadSubtree();
						try
						{
							tmp33 = this._serializer32.UnpackFrom(subTreeUnpacker30);
						}
						finally
						{
							if ((subTreeUnpacker30 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker30)).Dispose();
							}
						}
					}
				}
				if ((tmp33 != null))
				{
					result.m_program = tmp33;
				}
				nextItemPointer = (nextItemPointer + 1);
				// Slot 34, m_program_etude, via _serializer33.
				global::Comm.Core.Api.GenericObjects.Master.MProgramEtude.MProgramEtudeObject[] tmp34 = default(global::Comm.Core.Api.GenericObjects.Master.MProgramEtude.MProgramEtudeObject[]);
				tmp34 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						// Reports 34 if Read finds no more data.
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(34);
					}
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp34 = this._serializer33.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker subTreeUnpacker31 = default(global::MsgPack.Unpacker);
						subTreeUnpacker31 = null;
						subTreeUnpacker31 = unpacker.ReadSubtree();
						try
						{
							tmp34 = this._serializer33.UnpackFrom(subTreeUnpacker31);
						}
						finally
						{
							if ((subTreeUnpacker31 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker31)).Dispose();
							}
						}
					}
				}
				if ((tmp34 != null))
				{
					result.m_program_etude = tmp34;
				}
				// The counter moves to 35.
				nextItemPointer = (nextItemPointer + 1);
				// Slot 35, m_program_lesson, via _serializer34.
				global::Comm.Core.Api.GenericObjects.Master.MProgramLesson.MProgramLessonObject[] tmp35 = default(global::Comm.Core.Api.GenericObjects.Master.MProgramLesson.MProgramLessonObject[]);
				tmp35 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(35);
					}
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp35 = this._serializer34.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker subTreeUnpacker32 = default(global::MsgPack.Unpacker);
						subTreeUnpacker32 = null;
						subTreeUnpacker32 = unpacker.ReadSubtree();
						try
						{
							tmp35 = this._serializer34.UnpackFrom(subTreeUnpacker32);
						}
						finally
						{
							if ((subTreeUnpacker32 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker32)).Dispose();
							}
						}
					}
				}
				// Null keeps the constructed m_program_lesson.
				if ((tmp35 != null))
				{
					result.m_program_lesson = tmp35;
				}
				nextItemPointer = (nextItemPointer + 1);
				// Slot 36, m_program_lesson_mission, via _serializer35.
				global::Comm.Core.Api.GenericObjects.Master.MProgramLessonMission.MProgramLessonMissionObject[] tmp36 = default(global::Comm.Core.Api.GenericObjects.Master.MProgramLessonMission.MProgramLessonMissionObject[]);
				tmp36 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						// Missing item 36.
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(36);
					}
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp36 = this._serializer35.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker subTreeUnpacker33 = default(global::MsgPack.Unpacker);
						subTreeUnpacker33 = null;
						// A bounded reader for this slot's collection.
						subTreeUnpacker33 = unpacker.ReadSubtree();
						try
						{
							tmp36 = this._serializer35.UnpackFrom(subTreeUnpacker33);
						}
						finally
						{
							if ((subTreeUnpacker33 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker33)).Dispose();
							}
						}
					}
				}
				if ((tmp36 != null))
				{
					result.m_program_lesson_mission = tmp36;
				}
				nextItemPointer = (nextItemPointer + 1);
				// Slot 37, m_program_lesson_spot, via _serializer36; it is read only with
				// itemsCount of 38 or more.
				global::Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot.MProgramLessonSpotObject[] tmp37 = default(global::Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot.MProgramLessonSpotObject[]);
				tmp37 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(37);
					}
					// A scalar value is passed on the shared unpacker without a subtree.
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp37 = this._serializer36.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker subTreeUnpacker34 = default(global::MsgPack.Unpacker);
						subTreeUnpacker34 = null;
						subTreeUnpacker34 = unpacker.ReadSubtree();
						try
						{
							tmp37 = this._serializer36.UnpackFrom(subTreeUnpacker34);
						}
						finally
						{
							if ((subTreeUnpacker34 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker34)).Dispose();
							}
						}
					}
				}
				if ((tmp37 != null))
				{
					result.m_program_lesson_spot = tmp37;
				}
				nextItemPointer = (nextItemPointer + 1);
				// Slot 38, m_program_outing, via _serializer37.
				global::Comm.Core.Api.GenericObjects.Master.MProgramOuting.MProgramOutingObject[] tmp38 = default(global::Comm.Core.Api.GenericObjects.Master.MProgramOuting.MProgramOutingObject[]);
				tmp38 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						// Reports 38 on truncated input.
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(38);
					}
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp38 = this._serializer37.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker subTreeUnpacker35 = default(global::MsgPack.Unpacker);
						subTreeUnpacker35 = null;
						subTreeUnpacker35 = unpacker.ReadSubtree();
						try
						{
							tmp38 = this._serializer37.UnpackFrom(subTreeUnpacker35);
						}
						finally
						{
							if ((subTreeUnpacker35 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker35)).Dispose();
							}
						}
					}
				}
				if ((tmp38 != null))
				{
					result.m_program_outing = tmp38;
				}
				// The counter moves to 39.
				nextItemPointer = (nextItemPointer + 1);
				// Slot 39, m_program_performance, via _serializer38.
				global::Comm.Core.Api.GenericObjects.Master.MProgramPerformance.MProgramPerformanceObject[] tmp39 = default(global::Comm.Core.Api.GenericObjects.Master.MProgramPerformance.MProgramPerformanceObject[]);
				tmp39 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(39);
					}
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp39 = this._serializer38.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker subTreeUnpacker36 = default(global::MsgPack.Unpacker);
						subTreeUnpacker36 = null;
						// Subtree for the MProgramPerformanceObject[] collection.
						subTreeUnpacker36 = unpacker.ReadSubtree();
						try
						{
							tmp39 = this._serializer38.UnpackFrom(subTreeUnpacker36);
						}
						finally
						{
							if ((subTreeUnpacker36 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker36)).Dispose();
							}
						}
					}
				}
				// Null leaves m_program_performance as constructed.
				if ((tmp39 != null))
				{
					result.m_program_performance = tmp39;
				}
				nextItemPointer = (nextItemPointer + 1);
				// Slot 40, m_program_theater, via _serializer39.
				global::Comm.Core.Api.GenericObjects.Master.MProgramTheater.MProgramTheaterObject[] tmp40 = default(global::Comm.Core.Api.GenericObjects.Master.MProgramTheater.MProgramTheaterObject[]);
				tmp40 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						// Missing item 40.
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(40);
					}
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp40 = this._serializer39.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker subTreeUnpacker37 = default(global::MsgPack.Unpacker);
						subTreeUnpacker37 = null;
						subTreeUnpacker37 = unpacker.ReadSubtree();
						try
						{
							tmp40 = this._serializer39.UnpackFrom(subTreeUnpacker37);
						}
						finally
						{
							if ((subTreeUnpacker37 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker37)).Dispose();
							}
						}
					}
				}
				if ((tmp40 != null))
				{
					result.m_program_theater = tmp40;
				}
				nextItemPointer = (nextItemPointer + 1);
				// Slot 41, m_scout, via _serializer40.
				global::Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject[] tmp41 = default(global::Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject[]);
				tmp41 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(41);
					}
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp41 = this._serializer40.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker subTreeUnpacker38 = default(global::MsgPack.Unpacker);
						subTreeUnpacker38 = null;
						// The subtree unpacker is released in finally whatever _serializer40 does.
						subTreeUnpacker38 = unpacker.ReadSubtree();
						try
						{
							tmp41 = this._serializer40.UnpackFrom(subTreeUnpacker38);
						}
						finally
						{
							if ((subTreeUnpacker38 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker38)).Dispose();
							}
						}
					}
				}
				// A null m_scout result is ignored.
				if ((tmp41 != null))
				{
					result.m_scout = tmp41;
				}
				nextItemPointer = (nextItemPointer + 1);
				// Slot 42, m_skill_adlib, via _serializer41.
				global::Comm.Core.Api.GenericObjects.Master.MSkillAdlib.MSkillAdlibObject[] tmp42 = default(global::Comm.Core.Api.GenericObjects.Master.MSkillAdlib.MSkillAdlibObject[]);
				tmp42 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						// Reports 42 if the data ends here.
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(42);
					}
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp42 = this._serializer41.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker subTreeUnpacker39 = default(global::MsgPack.Unpacker);
						subTreeUnpacker39 = null;
						subTreeUnpacker39 = unpacker.ReadSubtree();
						try
						{
							tmp42 = this._serializer41.UnpackFrom(subTreeUnpacker39);
						}
						finally
						{
							if ((subTreeUnpacker39 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker39)).Dispose();
							}
						}
					}
				}
				if ((tmp42 != null))
				{
					result.m_skill_adlib = tmp42;
				}
				// The counter moves to 43.
				nextItemPointer = (nextItemPointer + 1);
				// Slot 43, m_skill_link, via _serializer42.
				global::Comm.Core.Api.GenericObjects.Master.MSkillLink.MSkillLinkObject[] tmp43 = default(global::Comm.Core.Api.GenericObjects.Master.MSkillLink.MSkillLinkObject[]);
				tmp43 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(43);
					}
					// Nil and other scalar tokens go directly to _serializer42.
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp43 = this._serializer42.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker subTreeUnpacker40 = default(global::MsgPack.Unpacker);
						subTreeUnpacker40 = null;
						subTreeUnpacker40 = unpacker.ReadSubtree();
						try
						{
							tmp43 = this._serializer42.UnpackFrom(subTreeUnpacker40);
						}
						finally
						{
							if ((subTreeUnpacker40 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker40)).Dispose();
							}
						}
					}
				}
				if ((tmp43 != null))
				{
					result.m_skill_link = tmp43;
				}
				nextItemPointer = (nextItemPointer + 1);
				// Slot 44, m_skill_link_special, via _serializer43.
				global::Comm.Core.Api.GenericObjects.Master.MSkillLinkSpecial.MSkillLinkSpecialObject[] tmp44 = default(global::Comm.Core.Api.GenericObjects.Master.MSkillLinkSpecial.MSkillLinkSpecialObject[]);
				tmp44 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						// Missing item 44.
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(44);
					}
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp44 = this._serializer43.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker subTreeUnpacker41 = default(global::MsgPack.Unpacker);
						subTreeUnpacker41 = null;
						subTreeUnpacker41 = unpacker.ReadSubtree();
						try
						{
							tmp44 = this._serializer43.UnpackFrom(subTreeUnpacker41);
						}
						finally
						{
							if ((subTreeUnpacker41 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker41)).Dispose();
							}
						}
					}
				}
				// Null keeps the constructed m_skill_link_special.
				if ((tmp44 != null))
				{
					result.m_skill_link_special = tmp44;
				}
				nextItemPointer = (nextItemPointer + 1);
				// Slot 45, m_skill_star, via _serializer44; it needs itemsCount of at least 46.
				global::Comm.Core.Api.GenericObjects.Master.MSkillStar.MSkillStarObject[] tmp45 = default(global::Comm.Core.Api.GenericObjects.Master.MSkillStar.MSkillStarObject[]);
				tmp45 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(45);
					}
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp45 = this._serializer44.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker subTreeUnpacker42 = default(global::MsgPack.Unpacker);
						subTreeUnpacker42 = null;
						// Subtree bounded to the MSkillStarObject[] value.
						subTreeUnpacker42 = unpacker.ReadSubtree();
						try
						{
							tmp45 = this._serializer44.UnpackFrom(subTreeUnpacker42);
						}
						finally
						{
							if ((subTreeUnpacker42 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker42)).Dispose();
							}
						}
					}
				}
				if ((tmp45 != null))
				{
					result.m_skill_star = tmp45;
				}
				nextItemPointer = (nextItemPointer + 1);
				// Slot 46, m_story_act, the first of the m_story_ slots, via _serializer45.
				global::Comm.Core.Api.GenericObjects.Master.MStoryAct.MStoryActObject[] tmp46 = default(global::Comm.Core.Api.GenericObjects.Master.MStoryAct.MStoryActObject[]);
				tmp46 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						// Reports 46 when Read fails.
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(46);
					}
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp46 = this._serializer45.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker subTreeUnpacker43 = default(global::MsgPack.Unpacker);
						subTreeUnpacker43 = null;
						subTreeUnpacker43 = unpacker.ReadSubtree();
						try
						{
							tmp46 = this._serializer45.UnpackFrom(subTreeUnpacker43);
						}
						finally
						{
							if ((subTreeUnpacker43 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker43)).Dispose();
							}
						}
					}
				}
				if ((tmp46 != null))
				{
					result.m_story_act = tmp46;
				}
				// The counter moves to 47.
				nextItemPointer = (nextItemPointer + 1);
				// Slot 47, m_story_backstage, via _serializer46.
				global::Comm.Core.Api.GenericObjects.Master.MStoryBackstage.MStoryBackstageObject[] tmp47 = default(global::Comm.Core.Api.GenericObjects.Master.MStoryBackstage.MStoryBackstageObject[]);
				tmp47 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(47);
					}
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp47 = this._serializer46.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker subTreeUnpacker44 = default(global::MsgPack.Unpacker);
						subTreeUnpacker44 = null;
						subTreeUnpacker44 = unpacker.ReadSubtree();
						try
						{
							tmp47 = this._serializer46.UnpackFrom(subTreeUnpacker44);
						}
						finally
						{
							if ((subTreeUnpacker44 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker44)).Dispose();
							}
						}
					}
				}
				// Null leaves m_story_backstage as constructed.
				if ((tmp47 != null))
				{
					result.m_story_backstage = tmp47;
				}
				nextItemPointer = (nextItemPointer + 1);
				// Slot 48, m_story_backstage_episode, via _serializer47.
				global::Comm.Core.Api.GenericObjects.Master.MStoryBackstageEpisode.MStoryBackstageEpisodeObject[] tmp48 = default(global::Comm.Core.Api.GenericObjects.Master.MStoryBackstageEpisode.MStoryBackstageEpisodeObject[]);
				tmp48 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						// Missing item 48.
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(48);
					}
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp48 = this._serializer47.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker subTreeUnpacker45 = default(global::MsgPack.Unpacker);
						subTreeUnpacker45 = null;
						// A subtree reader for this slot's collection.
						subTreeUnpacker45 = unpacker.ReadSubtree();
						try
						{
							tmp48 = this._serializer47.UnpackFrom(subTreeUnpacker45);
						}
						finally
						{
							if ((subTreeUnpacker45 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker45)).Dispose();
							}
						}
					}
				}
				if ((tmp48 != null))
				{
					result.m_story_backstage_episode = tmp48;
				}
				nextItemPointer = (nextItemPointer + 1);
				// Slot 49, m_story_camp_backstage, via _serializer48.
				global::Comm.Core.Api.GenericObjects.Master.MStoryCampBackstage.MStoryCampBackstageObject[] tmp49 = default(global::Comm.Core.Api.GenericObjects.Master.MStoryCampBackstage.MStoryCampBackstageObject[]);
				tmp49 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(49);
					}
					// A scalar token goes to _serializer48 on the shared unpacker.
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp49 = this._serializer48.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker subTreeUnpacker46 = default(global::MsgPack.Unpacker);
						subTreeUnpacker46 = null;
						subTreeUnpacker46 = unpacker.ReadSubtree();
						try
						{
							tmp49 = this._serializer48.UnpackFrom(subTreeUnpacker46);
						}
						finally
						{
							if ((subTreeUnpacker46 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker46)).Dispose();
							}
						}
					}
				}
				if ((tmp49 != null))
				{
					result.m_story_camp_backstage = tmp49;
				}
				nextItemPointer = (nextItemPointer + 1);
				// Slot 50, m_story_cross_backstage, via _serializer49; it is read only with
				// itemsCount of 51 or more.
				global::Comm.Core.Api.GenericObjects.Master.MStoryCrossBackstage.MStoryCrossBackstageObject[] tmp50 = default(global::Comm.Core.Api.GenericObjects.Master.MStoryCrossBackstage.MStoryCrossBackstageObject[]);
				tmp50 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						// Reports 50 on early end of data.
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(50);
					}
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp50 = this._serializer49.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker subTreeUnpacker47 = default(global::MsgPack.Unpacker);
						subTreeUnpacker47 = null;
						subTreeUnpacker47 = unpacker.ReadSubtree();
						try
						{
							tmp50 = this._serializer49.UnpackFrom(subTreeUnpacker47);
						}
						finally
						{
							if ((subTreeUnpacker47 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker47)).Dispose();
							}
						}
					}
				}
				// A null result does not overwrite m_story_cross_backstage.
				if ((tmp50 != null))
				{
					result.m_story_cross_backstage = tmp50;
				}
				// The counter moves to 51.
				nextItemPointer = (nextItemPointer + 1);
				// Slot 51, m_story_episode, via _serializer50.
				global::Comm.Core.Api.GenericObjects.Master.MStoryEpisode.MStoryEpisodeObject[] tmp51 = default(global::Comm.Core.Api.GenericObjects.Master.MStoryEpisode.MStoryEpisodeObject[]);
				tmp51 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(51);
					}
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp51 = this._serializer50.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker subTreeUnpacker48 = default(global::MsgPack.Unpacker);
						subTreeUnpacker48 = null;
						// Subtree for the MStoryEpisodeObject[] collection.
						subTreeUnpacker48 = unpacker.ReadSubtree();
						try
						{
							tmp51 = this._serializer50.UnpackFrom(subTreeUnpacker48);
						}
						finally
						{
							if ((subTreeUnpacker48 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker48)).Dispose();
							}
						}
					}
				}
				if ((tmp51 != null))
				{
					result.m_story_episode = tmp51;
				}
				nextItemPointer = (nextItemPointer + 1);
				// Slot 52, m_story_event, via _serializer51.
				global::Comm.Core.Api.GenericObjects.Master.MStoryEvent.MStoryEventObject[] tmp52 = default(global::Comm.Core.Api.GenericObjects.Master.MStoryEvent.MStoryEventObject[]);
				tmp52 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						// Missing item 52.
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(52);
					}
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp52 = this._serializer51.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker subTreeUnpacker49 = default(global::MsgPack.Unpacker);
						subTreeUnpacker49 = null;
						subTreeUnpacker49 = unpacker.ReadSubtree();
						try
						{
							tmp52 = this._serializer51.UnpackFrom(subTreeUnpacker49);
						}
						finally
						{
							if ((subTreeUnpacker49 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker49)).Dispose();
							}
						}
					}
				}
				// Null keeps the constructed m_story_event.
				if ((tmp52 != null))
				{
					result.m_story_event = tmp52;
				}
				nextItemPointer = (nextItemPointer + 1);
				// Slot 53, m_story_event_episode, via _serializer52.
				global::Comm.Core.Api.GenericObjects.Master.MStoryEventEpisode.MStoryEventEpisodeObject[] tmp53 = default(global::Comm.Core.Api.GenericObjects.Master.MStoryEventEpisode.MStoryEventEpisodeObject[]);
				tmp53 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(53);
					}
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp53 = this._serializer52.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker subTreeUnpacker50 = default(global::MsgPack.Unpacker);
						subTreeUnpacker50 = null;
						// The member serializer cannot read past the end of this collection.
						subTreeUnpacker50 = unpacker.ReadSubtree();
						try
						{
							tmp53 = this._serializer52.UnpackFrom(subTreeUnpacker50);
						}
						finally
						{
							if ((subTreeUnpacker50 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker50)).Dispose();
							}
						}
					}
				}
				if ((tmp53 != null))
				{
					result.m_story_event_episode = tmp53;
				}
				nextItemPointer = (nextItemPointer + 1);
				// Slot 54, m_story_open, via _serializer53.
				global::Comm.Core.Api.GenericObjects.Master.MStoryOpen.MStoryOpenObject[] tmp54 = default(global::Comm.Core.Api.GenericObjects.Master.MStoryOpen.MStoryOpenObject[]);
				tmp54 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						// Reports 54 if the stream ends here.
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(54);
					}
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp54 = this._serializer53.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker subTreeUnpacker51 = default(global::MsgPack.Unpacker);
						subTreeUnpacker51 = null;
						subTreeUnpacker51 = unpacker.ReadSubtree();
						try
						{
							tmp54 = this._serializer53.UnpackFrom(subTreeUnpacker51);
						}
						finally
						{
							if ((subTreeUnpacker51 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker51)).Dispose();
							}
						}
					}
				}
				if ((tmp54 != null))
				{
					result.m_story_open = tmp54;
				}
				// The counter moves to 55.
				nextItemPointer = (nextItemPointer + 1);
				// Slot 55, m_story_program_lesson_episode, via _serializer54, the last m_story_
				// slot.
				global::Comm.Core.Api.GenericObjects.Master.MStoryProgramLessonEpisode.MStoryProgramLessonEpisodeObject[] tmp55 = default(global::Comm.Core.Api.GenericObjects.Master.MStoryProgramLessonEpisode.MStoryProgramLessonEpisodeObject[]);
				tmp55 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(55);
					}
					// Non-collection tokens go straight to _serializer54.
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp55 = this._serializer54.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker subTreeUnpacker52 = default(global::MsgPack.Unpacker);
						subTreeUnpacker52 = null;
						subTreeUnpacker52 = unpacker.ReadSubtree();
						try
						{
							tmp55 = this._serializer54.UnpackFrom(subTreeUnpacker52);
						}
						finally
						{
							if ((subTreeUnpacker52 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker52)).Dispose();
							}
						}
					}
				}
				if ((tmp55 != null))
				{
					result.m_story_program_lesson_episode = tmp55;
				}
				nextItemPointer = (nextItemPointer + 1);
				// Slot 56, m_task_daily, via _serializer55; it needs itemsCount of at least 57.
				global::Comm.Core.Api.GenericObjects.Master.MTaskDaily.MTaskDailyObject[] tmp56 = default(global::Comm.Core.Api.GenericObjects.Master.MTaskDaily.MTaskDailyObject[]);
				tmp56 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						// Missing item 56.
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(56);
					}
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp56 = this._serializer55.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker subTreeUnpacker53 = default(global::MsgPack.Unpacker);
						subTreeUnpacker53 = null;
						subTreeUnpacker53 = unpacker.ReadSubtree();
						try
						{
							tmp56 = this._serializer55.UnpackFrom(subTreeUnpacker53);
						}
						finally
						{
							if ((subTreeUnpacker53 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker53)).Dispose();
							}
						}
					}
				}
				// Null leaves m_task_daily as constructed.
				if ((tmp56 != null))
				{
					result.m_task_daily = tmp56;
				}
				nextItemPointer = (nextItemPointer + 1);
				// Slot 57, m_task_limited, via _serializer56.
				global::Comm.Core.Api.GenericObjects.Master.MTaskLimited.MTaskLimitedObject[] tmp57 = default(global::Comm.Core.Api.GenericObjects.Master.MTaskLimited.MTaskLimitedObject[]);
				tmp57 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(57);
					}
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp57 = this._serializer56.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker subTreeUnpacker54 = default(global::MsgPack.Unpacker);
						subTreeUnpacker54 = null;
						// Subtree for the MTaskLimitedObject[] value.
						subTreeUnpacker54 = unpacker.ReadSubtree();
						try
						{
							tmp57 = this._serializer56.UnpackFrom(subTreeUnpacker54);
						}
						finally
						{
							if ((subTreeUnpacker54 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker54)).Dispose();
							}
						}
					}
				}
				if ((tmp57 != null))
				{
					result.m_task_limited = tmp57;
				}
				nextItemPointer = (nextItemPointer + 1);
				// Slot 58 is the second single-object slot: m_task_limited_term is one
				// MTaskLimitedTermObject, decoded by _serializer57.
				global::Comm.Core.Api.GenericObjects.Master.MTaskLimitedTerm.MTaskLimitedTermObject tmp58 = default(global::Comm.Core.Api.GenericObjects.Master.MTaskLimitedTerm.MTaskLimitedTermObject);
				tmp58 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						// Reports 58 when Read finds no more data.
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(58);
					}
					// A nil token stays on this branch; a packed object arrives as a map or array
					// header and takes the subtree branch.
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp58 = this._serializer57.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker subTreeUnpacker55 = default(global::MsgPack.Unpacker);
						subTreeUnpacker55 = null;
						subTreeUnpacker55 = unpacker.ReadSubtree();
						try
						{
							tmp58 = this._serializer57.UnpackFrom(subTreeUnpacker55);
						}
						finally
						{
							if ((subTreeUnpacker55 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker55)).Dispose();
							}
						}
					}
				}
				// A null result keeps the constructor's m_task_limited_term.
				if ((tmp58 != null))
				{
					result.m_task_limited_term = tmp58;
				}
				// The counter moves to 59.
				nextItemPointer = (nextItemPointer + 1);
				// Slot 59, m_task_rookie, via _serializer58.
				global::Comm.Core.Api.GenericObjects.Master.MTaskRookie.MTaskRookieObject[] tmp59 = default(global::Comm.Core.Api.GenericObjects.Master.MTaskRookie.MTaskRookieObject[]);
				tmp59 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(59);
					}
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp59 = this._serializer58.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker subTreeUnpacker56 = default(global::MsgPack.Unpacker);
						subTreeUnpacker56 = null;
						// The subtree is confined to this collection and disposed in finally.
						subTreeUnpacker56 = unpacker.ReadSubtree();
						try
						{
							tmp59 = this._serializer58.UnpackFrom(subTreeUnpacker56);
						}
						finally
						{
							if ((subTreeUnpacker56 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker56)).Dispose();
							}
						}
					}
				}
				if ((tmp59 != null))
				{
					result.m_task_rookie = tmp59;
				}
				nextItemPointer = (nextItemPointer + 1);
				// Slot 60, m_task_weekly, via _serializer59.
				global::Comm.Core.Api.GenericObjects.Master.MTaskWeekly.MTaskWeeklyObject[] tmp60 = default(global::Comm.Core.Api.GenericObjects.Master.MTaskWeekly.MTaskWeeklyObject[]);
				tmp60 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						// Missing item 60.
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(60);
					}
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp60 = this._serializer59.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker subTreeUnpacker57 = default(global::MsgPack.Unpacker);
						subTreeUnpacker57 = null;
						subTreeUnpacker57 = unpacker.ReadSubtree();
						try
						{
							tmp60 = this._serializer59.UnpackFrom(subTreeUnpacker57);
						}
						finally
						{
							if ((subTreeUnpacker57 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker57)).Dispose();
							}
						}
					}
				}
				// Null does not replace m_task_weekly.
				if ((tmp60 != null))
				{
					result.m_task_weekly = tmp60;
				}
				nextItemPointer = (nextItemPointer + 1);
				// Slot 61, m_title, via _serializer60; it is read only with itemsCount of 62 or
				// more.
				global::Comm.Core.Api.GenericObjects.Master.MTitle.MTitleObject[] tmp61 = default(global::Comm.Core.Api.GenericObjects.Master.MTitle.MTitleObject[]);
				tmp61 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(61);
					}
					// Scalar values go directly to _serializer60.
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp61 = this._serializer60.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker subTreeUnpacker58 = default(global::MsgPack.Unpacker);
						subTreeUnpacker58 = null;
						subTreeUnpacker58 = unpacker.ReadSubtree();
						try
						{
							tmp61 = this._serializer60.UnpackFrom(subTreeUnpacker58);
						}
						finally
						{
							if ((subTreeUnpacker58 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker58)).Dispose();
							}
						}
					}
				}
				if ((tmp61 != null))
				{
					result.m_title = tmp61;
				}
				// The counter moves to 62.
				nextItemPointer = (nextItemPointer + 1);
				// Slot 62, m_title_background, via _serializer61.
				global::Comm.Core.Api.GenericObjects.Master.MTitleBackground.MTitleBackgroundObject[] tmp62 = default(global::Comm.Core.Api.GenericObjects.Master.MTitleBackground.MTitleBackgroundObject[]);
				tmp62 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						// Reports 62 on truncated input.
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(62);
					}
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp62 = this._serializer61.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker subTreeUnpacker59 = default(global::MsgPack.Unpacker);
						subTreeUnpacker59 = null;
						// Subtree for the MTitleBackgroundObject[] collection.
						subTreeUnpacker59 = unpacker.ReadSubtree();
						try
						{
							tmp62 = this._serializer61.UnpackFrom(subTreeUnpacker59);
						}
						finally
						{
							if ((subTreeUnpacker59 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker59)).Dispose();
							}
						}
					}
				}
				if ((tmp62 != null))
				{
					result.m_title_background = tmp62;
				}
				nextItemPointer = (nextItemPointer + 1);
				// Slot 63, m_voice, via _serializer62.
				global::Comm.Core.Api.GenericObjects.Master.MVoice.MVoiceObject[] tmp63 = default(global::Comm.Core.Api.GenericObjects.Master.MVoice.MVoiceObject[]);
				tmp63 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						// Missing item 63.
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(63);
					}
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp63 = this._serializer62.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker subTreeUnpacker60 = default(global::MsgPack.Unpacker);
						subTreeUnpacker60 = null;
						subTreeUnpacker60 = unpacker.ReadSubtree();
						try
						{
							tmp63 = this._serializer62.UnpackFrom(subTreeUnpacker60);
						}
						finally
						{
							if ((subTreeUnpacker60 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker60)).Dispose();
							}
						}
					}
				}
				// Null leaves m_voice as constructed.
				if ((tmp63 != null))
				{
					result.m_voice = tmp63;
				}
				nextItemPointer = (nextItemPointer + 1);
				// Slot 64, m_voice_package, via _serializer63.
				global::Comm.Core.Api.GenericObjects.Master.MVoicePackage.MVoicePackageObject[] tmp64 = default(global::Comm.Core.Api.GenericObjects.Master.MVoicePackage.MVoicePackageObject[]);
				tmp64 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(64);
					}
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp64 = this._serializer63.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker subTreeUnpacker61 = default(global::MsgPack.Unpacker);
						subTreeUnpacker61 = null;
						// Bounded reader for this slot's collection, released in finally.
						subTreeUnpacker61 = unpacker.ReadSubtree();
						try
						{
							tmp64 = this._serializer63.UnpackFrom(subTreeUnpacker61);
						}
						finally
						{
							if ((subTreeUnpacker61 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker61)).Dispose();
							}
						}
					}
				}
				if ((tmp64 != null))
				{
					result.m_voice_package = tmp64;
				}
				nextItemPointer = (nextItemPointer + 1);
				// Slot 65, m_workspot, the last object slot, via _serializer64; it needs
				// itemsCount of at least 66.
				global::Comm.Core.Api.GenericObjects.Master.MWorkspot.MWorkspotObject[] tmp65 = default(global::Comm.Core.Api.GenericObjects.Master.MWorkspot.MWorkspotObject[]);
				tmp65 = null;
				if ((nextItemPointer < itemsCount))
				{
					if (!(unpacker.Read()))
					{
						// Reports 65, the highest missing-item index this array branch can raise.
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(65);
					}
					if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
					{
						tmp65 = this._serializer64.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker subTreeUnpacker62 = default(global::MsgPack.Unpacker);
						subTreeUnpacker62 = null;
						subTreeUnpacker62 = unpacker.ReadSubtree();
						try
						{
							tmp65 = this._serializer64.UnpackFrom(subTreeUnpacker62);
						}
						finally
						{
							if ((subTreeUnpacker62 != null))
							{
								((global::System.IDisposable)(subTreeUnpacker62)).Dispose();
							}
						}
					}
				}
				// A null result keeps the constructed m_workspot.
				if ((tmp65 != null))
				{
					result.m_workspot = tmp65;
				}
				// The counter moves to 66, the final slot.
				nextItemPointer = (nextItemPointer + 1);
				// Slot 66, manifesto_revision_flag. It is read only when the array has all 67
				// items, so a 66-item array leaves it as constructed.
				global::System.Nullable<int> tmp66 = default(global::System.Nullable<int>);
				if ((nextItemPointer < itemsCount))
				{
					// Like the other Int32 slots, the helper advances the unpacker itself, with no
					// Read beforehand.
					tmp66 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MasterObject), "Int32 manifesto_revision_flag");
				}
				// Copied only when a number arrived.
				if (tmp66.HasValue)
				{
					result.manifesto_revision_flag = tmp66.Value;
				}
				// The final increment leaves nextItemPointer at 67. This method reads no slots
				// beyond that, even if the header announced more.
				nextItemPointer = (nextItemPointer + 1);
			}
			else
			{
				// Keyed form: here itemsCount is the number of key/value pairs, so a map with 67
				// entries loops 67 times.
				int itemsCount = default(int);
				itemsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				// One iteration per pair. Each iteration must consume exactly one key and one
				// value, including for unknown keys, or the next key would be read from the middle
				// of a value.
				for (int i = 0; (i < itemsCount); i = (i + 1))
				{
					// tmp69 holds the raw read. tmp68 is set only after the null check, so the
					// comparisons below never see a null key.
					string tmp68 = default(string);
					string tmp69 = default(string);
					// Reads the key as a string. A key that is not a string is left to the helper
					// to report.
					tmp69 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MasterObject), "MemberName");
					if ((tmp69 != null))
					{
						tmp68 = tmp69;
					}
					else
					{
						// A nil key cannot be matched to any member, so the pair is rejected
						// rather than skipped, and the whole unpack stops with this exception.
						throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					// Keys are matched by exact, case-sensitive equality, tested in reverse
					// ordinal order from manifesto_revision_flag down to basic_revision. Because
					// each test is an equality test, m_event never matches the m_event_banner
					// branch; the order only affects how many comparisons run, up to 67 for
					// basic_revision or an unknown key. If a key repeats, each occurrence is
					// processed in turn, so the last non-null value wins.
					if ((tmp68 == "manifesto_revision_flag"))
					{
						global::System.Nullable<int> tmp70 = default(global::System.Nullable<int>);
						// The helper reads the value itself; no Read call is needed before it,
						// unlike the object branches.
						tmp70 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MasterObject), "Int32 manifesto_revision_flag");
						// Only a real number overwrites manifesto_revision_flag.
						if (tmp70.HasValue)
						{
							result.manifesto_revision_flag = tmp70.Value;
						}
					}
					else if ((tmp68 == "m_workspot"))
					{
						// Key m_workspot, decoded by _serializer64. In this loop a failed Read
						// reports i, the pair index, not a fixed slot number: the third pair in
						// the map reports 2.
						global::Comm.Core.Api.GenericObjects.Master.MWorkspot.MWorkspotObject[] tmp71 = default(global::Comm.Core.Api.GenericObjects.Master.MWorkspot.MWorkspotObject[]);
						tmp71 = null;
						if (!(unpacker.Read()))
						{
							// The data ended after the key but before its value.
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						// Same split as the array branch: a scalar token goes straight to the
						// serializer, a collection gets a subtree unpacker.
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp71 = this._serializer64.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker63 = default(global::MsgPack.Unpacker);
							subTreeUnpacker63 = null;
							// The subtree limits _serializer64 to this one value, so the loop can
							// continue with the next key once it is disposed.
							subTreeUnpacker63 = unpacker.ReadSubtree();
							try
							{
								tmp71 = this._serializer64.UnpackFrom(subTreeUnpacker63);
							}
							finally
							{
								if ((subTreeUnpacker63 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker63)).Dispose();
								}
							}
						}
						// Null keeps whatever m_workspot held, either the constructor value or an
						// earlier occurrence of this key.
						if ((tmp71 != null))
						{
							result.m_workspot = tmp71;
						}
					}
					else if ((tmp68 == "m_voice_package"))
					{
						// Key m_voice_package via _serializer63. A map may list keys in any order,
						// unlike the array form.
						global::Comm.Core.Api.GenericObjects.Master.MVoicePackage.MVoicePackageObject[] tmp72 = default(global::Comm.Core.Api.GenericObjects.Master.MVoicePackage.MVoicePackageObject[]);
						tmp72 = null;
						if (!(unpacker.Read()))
						{
							// Reports the pair index i.
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp72 = this._serializer63.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker64 = default(global::MsgPack.Unpacker);
							subTreeUnpacker64 = null;
							subTreeUnpacker64 = unpacker.ReadSubtree();
							try
							{
								tmp72 = this._serializer63.UnpackFrom(subTreeUnpacker64);
							}
							finally
							{
								if ((subTreeUnpacker64 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker64)).Dispose();
								}
							}
						}
						// Null does not overwrite m_voice_package.
						if ((tmp72 != null))
						{
							result.m_voice_package = tmp72;
						}
					}
					else if ((tmp68 == "m_voice"))
					{
						// Key m_voice via _serializer62.
						global::Comm.Core.Api.GenericObjects.Master.MVoice.MVoiceObject[] tmp73 = default(global::Comm.Core.Api.GenericObjects.Master.MVoice.MVoiceObject[]);
						tmp73 = null;
						if (!(unpacker.Read()))
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp73 = this._serializer62.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker65 = default(global::MsgPack.Unpacker);
							subTreeUnpacker65 = null;
							// Subtree for the MVoiceObject[] value.
							subTreeUnpacker65 = unpacker.ReadSubtree();
							try
							{
								tmp73 = this._serializer62.UnpackFrom(subTreeUnpacker65);
							}
							finally
							{
								if ((subTreeUnpacker65 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker65)).Dispose();
								}
							}
						}
						if ((tmp73 != null))
						{
							result.m_voice = tmp73;
						}
					}
					else if ((tmp68 == "m_title_background"))
					{
						// Key m_title_background via _serializer61.
						global::Comm.Core.Api.GenericObjects.Master.MTitleBackground.MTitleBackgroundObject[] tmp74 = default(global::Comm.Core.Api.GenericObjects.Master.MTitleBackground.MTitleBackgroundObject[]);
						tmp74 = null;
						if (!(unpacker.Read()))
						{
							// Missing value for pair i.
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp74 = this._serializer61.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker66 = default(global::MsgPack.Unpacker);
							subTreeUnpacker66 = null;
							subTreeUnpacker66 = unpacker.ReadSubtree();
							try
							{
								tmp74 = this._serializer61.UnpackFrom(subTreeUnpacker66);
							}
							finally
							{
								if ((subTreeUnpacker66 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker66)).Dispose();
								}
							}
						}
						// Null leaves m_title_background unchanged.
						if ((tmp74 != null))
						{
							result.m_title_background = tmp74;
						}
					}
					else if ((tmp68 == "m_title"))
					{
						// Key m_title via _serializer60. It is tested only after
						// m_title_background fails to match; equality keeps the two apart.
						global::Comm.Core.Api.GenericObjects.Master.MTitle.MTitleObject[] tmp75 = default(global::Comm.Core.Api.GenericObjects.Master.MTitle.MTitleObject[]);
						tmp75 = null;
						if (!(unpacker.Read()))
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp75 = this._serializer60.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker67 = default(global::MsgPack.Unpacker);
							subTreeUnpacker67 = null;
							// Bounded reader for the m_title collection.
							subTreeUnpacker67 = unpacker.ReadSubtree();
							try
							{
								tmp75 = this._serializer60.UnpackFrom(subTreeUnpacker67);
							}
							finally
							{
								if ((subTreeUnpacker67 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker67)).Dispose();
								}
							}
						}
						if ((tmp75 != null))
						{
							result.m_title = tmp75;
						}
					}
					else if ((tmp68 == "m_task_weekly"))
					{
						// Key m_task_weekly via _serializer59.
						global::Comm.Core.Api.GenericObjects.Master.MTaskWeekly.MTaskWeeklyObject[] tmp76 = default(global::Comm.Core.Api.GenericObjects.Master.MTaskWeekly.MTaskWeeklyObject[]);
						tmp76 = null;
						if (!(unpacker.Read()))
						{
							// Reports pair index i.
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp76 = this._serializer59.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker68 = default(global::MsgPack.Unpacker);
							subTreeUnpacker68 = null;
							subTreeUnpacker68 = unpacker.ReadSubtree();
							try
							{
								tmp76 = this._serializer59.UnpackFrom(subTreeUnpacker68);
							}
							finally
							{
								if ((subTreeUnpacker68 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker68)).Dispose();
								}
							}
						}
						if ((tmp76 != null))
						{
							result.m_task_weekly = tmp76;
						}
					}
					else if ((tmp68 == "m_task_rookie"))
					{
						// Key m_task_rookie via _serializer58.
						global::Comm.Core.Api.GenericObjects.Master.MTaskRookie.MTaskRookieObject[] tmp77 = default(global::Comm.Core.Api.GenericObjects.Master.MTaskRookie.MTaskRookieObject[]);
						tmp77 = null;
						if (!(unpacker.Read()))
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp77 = this._serializer58.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker69 = default(global::MsgPack.Unpacker);
							subTreeUnpacker69 = null;
							subTreeUnpacker69 = unpacker.ReadSubtree();
							try
							{
								tmp77 = this._serializer58.UnpackFrom(subTreeUnpacker69);
							}
							finally
							{
								if ((subTreeUnpacker69 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker69)).Dispose();
								}
							}
						}
						// Null keeps m_task_rookie as it was.
						if ((tmp77 != null))
						{
							result.m_task_rookie = tmp77;
						}
					}
					else if ((tmp68 == "m_task_limited_term"))
					{
						// Key m_task_limited_term: a single MTaskLimitedTermObject decoded by
						// _serializer57, not an array.
						global::Comm.Core.Api.GenericObjects.Master.MTaskLimitedTerm.MTaskLimitedTermObject tmp78 = default(global::Comm.Core.Api.GenericObjects.Master.MTaskLimitedTerm.MTaskLimitedTermObject);
						tmp78 = null;
						if (!(unpacker.Read()))
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						// A nil stays here; a packed object arrives as a map or array header and
						// goes through a subtree.
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp78 = this._serializer57.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker70 = default(global::MsgPack.Unpacker);
							subTreeUnpacker70 = null;
							subTreeUnpacker70 = unpacker.ReadSubtree();
							try
							{
								tmp78 = this._serializer57.UnpackFrom(subTreeUnpacker70);
							}
							finally
							{
								if ((subTreeUnpacker70 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker70)).Dispose();
								}
							}
						}
						// A null result keeps the existing m_task_limited_term.
						if ((tmp78 != null))
						{
							result.m_task_limited_term = tmp78;
						}
					}
					else if ((tmp68 == "m_task_limited"))
					{
						// Key m_task_limited via _serializer56.
						global::Comm.Core.Api.GenericObjects.Master.MTaskLimited.MTaskLimitedObject[] tmp79 = default(global::Comm.Core.Api.GenericObjects.Master.MTaskLimited.MTaskLimitedObject[]);
						tmp79 = null;
						if (!(unpacker.Read()))
						{
							// Missing value for pair i.
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp79 = this._serializer56.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker71 = default(global::MsgPack.Unpacker);
							subTreeUnpacker71 = null;
							subTreeUnpacker71 = unpacker.ReadSubtree();
							try
							{
								tmp79 = this._serializer56.UnpackFrom(subTreeUnpacker71);
							}
							finally
							{
								if ((subTreeUnpacker71 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker71)).Dispose();
								}
							}
						}
						if ((tmp79 != null))
						{
							result.m_task_limited = tmp79;
						}
					}
					else if ((tmp68 == "m_task_daily"))
					{
						// Key m_task_daily via _serializer55.
						global::Comm.Core.Api.GenericObjects.Master.MTaskDaily.MTaskDailyObject[] tmp80 = default(global::Comm.Core.Api.GenericObjects.Master.MTaskDaily.MTaskDailyObject[]);
						tmp80 = null;
						if (!(unpacker.Read()))
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp80 = this._serializer55.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker72 = default(global::MsgPack.Unpacker);
							subTreeUnpacker72 = null;
							// Subtree for the MTaskDailyObject[] value.
							subTreeUnpacker72 = unpacker.ReadSubtree();
							try
							{
								tmp80 = this._serializer55.UnpackFrom(subTreeUnpacker72);
							}
							finally
							{
								if ((subTreeUnpacker72 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker72)).Dispose();
								}
							}
						}
						if ((tmp80 != null))
						{
							result.m_task_daily = tmp80;
						}
					}
					else if ((tmp68 == "m_story_program_lesson_episode"))
					{
						// Key m_story_program_lesson_episode via _serializer54.
						global::Comm.Core.Api.GenericObjects.Master.MStoryProgramLessonEpisode.MStoryProgramLessonEpisodeObject[] tmp81 = default(global::Comm.Core.Api.GenericObjects.Master.MStoryProgramLessonEpisode.MStoryProgramLessonEpisodeObject[]);
						tmp81 = null;
						if (!(unpacker.Read()))
						{
							// Reports i if the data ends before the value.
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp81 = this._serializer54.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker73 = default(global::MsgPack.Unpacker);
							subTreeUnpacker73 = null;
							subTreeUnpacker73 = unpacker.ReadSubtree();
							try
							{
								tmp81 = this._serializer54.UnpackFrom(subTreeUnpacker73);
							}
							finally
							{
								if ((subTreeUnpacker73 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker73)).Dispose();
								}
							}
						}
						// Null leaves m_story_program_lesson_episode unchanged.
						if ((tmp81 != null))
						{
							result.m_story_program_lesson_episode = tmp81;
						}
					}
					else if ((tmp68 == "m_story_open"))
					{
						// Key m_story_open via _serializer53.
						global::Comm.Core.Api.GenericObjects.Master.MStoryOpen.MStoryOpenObject[] tmp82 = default(global::Comm.Core.Api.GenericObjects.Master.MStoryOpen.MStoryOpenObject[]);
						tmp82 = null;
						if (!(unpacker.Read()))
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp82 = this._serializer53.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker74 = default(global::MsgPack.Unpacker);
							subTreeUnpacker74 = null;
							// Subtree reader, disposed in finally.
							subTreeUnpacker74 = unpacker.ReadSubtree();
							try
							{
								tmp82 = this._serializer53.UnpackFrom(subTreeUnpacker74);
							}
							finally
							{
								if ((subTreeUnpacker74 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker74)).Dispose();
								}
							}
						}
						if ((tmp82 != null))
						{
							result.m_story_open = tmp82;
						}
					}
					else if ((tmp68 == "m_story_event_episode"))
					{
						// Key m_story_event_episode via _serializer52.
						global::Comm.Core.Api.GenericObjects.Master.MStoryEventEpisode.MStoryEventEpisodeObject[] tmp83 = default(global::Comm.Core.Api.GenericObjects.Master.MStoryEventEpisode.MStoryEventEpisodeObject[]);
						tmp83 = null;
						if (!(unpacker.Read()))
						{
							// Missing value for pair i.
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp83 = this._serializer52.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker75 = default(global::MsgPack.Unpacker);
							subTreeUnpacker75 = null;
							subTreeUnpacker75 = unpacker.ReadSubtree();
							try
							{
								tmp83 = this._serializer52.UnpackFrom(subTreeUnpacker75);
							}
							finally
							{
								if ((subTreeUnpacker75 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker75)).Dispose();
								}
							}
						}
						if ((tmp83 != null))
						{
							result.m_story_event_episode = tmp83;
						}
					}
					else if ((tmp68 == "m_story_event"))
					{
						// Key m_story_event via _serializer51.
						global::Comm.Core.Api.GenericObjects.Master.MStoryEvent.MStoryEventObject[] tmp84 = default(global::Comm.Core.Api.GenericObjects.Master.MStoryEvent.MStoryEventObject[]);
						tmp84 = null;
						if (!(unpacker.Read()))
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp84 = this._serializer51.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker76 = default(global::MsgPack.Unpacker);
							subTreeUnpacker76 = null;
							subTreeUnpacker76 = unpacker.ReadSubtree();
							try
							{
								tmp84 = this._serializer51.UnpackFrom(subTreeUnpacker76);
							}
							finally
							{
								if ((subTreeUnpacker76 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker76)).Dispose();
								}
							}
						}
						// Null does not overwrite m_story_event.
						if ((tmp84 != null))
						{
							result.m_story_event = tmp84;
						}
					}
					else if ((tmp68 == "m_story_episode"))
					{
						// Key m_story_episode via _serializer50.
						global::Comm.Core.Api.GenericObjects.Master.MStoryEpisode.MStoryEpisodeObject[] tmp85 = default(global::Comm.Core.Api.GenericObjects.Master.MStoryEpisode.MStoryEpisodeObject[]);
						tmp85 = null;
						if (!(unpacker.Read()))
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp85 = this._serializer50.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker77 = default(global::MsgPack.Unpacker);
							subTreeUnpacker77 = null;
							// Subtree for the MStoryEpisodeObject[] collection.
							subTreeUnpacker77 = unpacker.ReadSubtree();
							try
							{
								tmp85 = this._serializer50.UnpackFrom(subTreeUnpacker77);
							}
							finally
							{
								if ((subTreeUnpacker77 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker77)).Dispose();
								}
							}
						}
						if ((tmp85 != null))
						{
							result.m_story_episode = tmp85;
						}
					}
					else if ((tmp68 == "m_story_cross_backstage"))
					{
						// Key m_story_cross_backstage via _serializer49.
						global::Comm.Core.Api.GenericObjects.Master.MStoryCrossBackstage.MStoryCrossBackstageObject[] tmp86 = default(global::Comm.Core.Api.GenericObjects.Master.MStoryCrossBackstage.MStoryCrossBackstageObject[]);
						tmp86 = null;
						if (!(unpacker.Read()))
						{
							// Reports pair index i.
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp86 = this._serializer49.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker78 = default(global::MsgPack.Unpacker);
							subTreeUnpacker78 = null;
							subTreeUnpacker78 = unpacker.ReadSubtree();
							try
							{
								tmp86 = this._serializer49.UnpackFrom(subTreeUnpacker78);
							}
							finally
							{
								if ((subTreeUnpacker78 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker78)).Dispose();
								}
							}
						}
						if ((tmp86 != null))
						{
							result.m_story_cross_backstage = tmp86;
						}
					}
					else if ((tmp68 == "m_story_camp_backstage"))
					{
						// Key m_story_camp_backstage via _serializer48.
						global::Comm.Core.Api.GenericObjects.Master.MStoryCampBackstage.MStoryCampBackstageObject[] tmp87 = default(global::Comm.Core.Api.GenericObjects.Master.MStoryCampBackstage.MStoryCampBackstageObject[]);
						tmp87 = null;
						if (!(unpacker.Read()))
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp87 = this._serializer48.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker79 = default(global::MsgPack.Unpacker);
							subTreeUnpacker79 = null;
							subTreeUnpacker79 = unpacker.ReadSubtree();
							try
							{
								tmp87 = this._serializer48.UnpackFrom(subTreeUnpacker79);
							}
							finally
							{
								if ((subTreeUnpacker79 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker79)).Dispose();
								}
							}
						}
						// Null keeps m_story_camp_backstage.
						if ((tmp87 != null))
						{
							result.m_story_camp_backstage = tmp87;
						}
					}
					else if ((tmp68 == "m_story_backstage_episode"))
					{
						// Key m_story_backstage_episode via _serializer47.
						global::Comm.Core.Api.GenericObjects.Master.MStoryBackstageEpisode.MStoryBackstageEpisodeObject[] tmp88 = default(global::Comm.Core.Api.GenericObjects.Master.MStoryBackstageEpisode.MStoryBackstageEpisodeObject[]);
						tmp88 = null;
						if (!(unpacker.Read()))
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp88 = this._serializer47.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker80 = default(global::MsgPack.Unpacker);
							subTreeUnpacker80 = null;
							// Bounded reader for this value.
							subTreeUnpacker80 = unpacker.ReadSubtree();
							try
							{
								tmp88 = this._serializer47.UnpackFrom(subTreeUnpacker80);
							}
							finally
							{
								if ((subTreeUnpacker80 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker80)).Dispose();
								}
							}
						}
						if ((tmp88 != null))
						{
							result.m_story_backstage_episode = tmp88;
						}
					}
					else if ((tmp68 == "m_story_backstage"))
					{
						// Key m_story_backstage via _serializer46.
						global::Comm.Core.Api.GenericObjects.Master.MStoryBackstage.MStoryBackstageObject[] tmp89 = default(global::Comm.Core.Api.GenericObjects.Master.MStoryBackstage.MStoryBackstageObject[]);
						tmp89 = null;
						if (!(unpacker.Read()))
						{
							// Missing value for pair i.
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp89 = this._serializer46.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker81 = default(global::MsgPack.Unpacker);
							subTreeUnpacker81 = null;
							subTreeUnpacker81 = unpacker.ReadSubtree();
							try
							{
								tmp89 = this._serializer46.UnpackFrom(subTreeUnpacker81);
							}
							finally
							{
								if ((subTreeUnpacker81 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker81)).Dispose();
								}
							}
						}
						if ((tmp89 != null))
						{
							result.m_story_backstage = tmp89;
						}
					}
					else if ((tmp68 == "m_story_act"))
					{
						// Key m_story_act via _serializer45.
						global::Comm.Core.Api.GenericObjects.Master.MStoryAct.MStoryActObject[] tmp90 = default(global::Comm.Core.Api.GenericObjects.Master.MStoryAct.MStoryActObject[]);
						tmp90 = null;
						if (!(unpacker.Read()))
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp90 = this._serializer45.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker82 = default(global::MsgPack.Unpacker);
							subTreeUnpacker82 = null;
							subTreeUnpacker82 = unpacker.ReadSubtree();
							try
							{
								tmp90 = this._serializer45.UnpackFrom(subTreeUnpacker82);
							}
							finally
							{
								if ((subTreeUnpacker82 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker82)).Dispose();
								}
							}
						}
						// Null leaves m_story_act unchanged.
						if ((tmp90 != null))
						{
							result.m_story_act = tmp90;
						}
					}
					else if ((tmp68 == "m_skill_star"))
					{
						// Key m_skill_star via _serializer44.
						global::Comm.Core.Api.GenericObjects.Master.MSkillStar.MSkillStarObject[] tmp91 = default(global::Comm.Core.Api.GenericObjects.Master.MSkillStar.MSkillStarObject[]);
						tmp91 = null;
						if (!(unpacker.Read()))
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp91 = this._serializer44.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker83 = default(global::MsgPack.Unpacker);
							subTreeUnpacker83 = null;
							// Subtree for the MSkillStarObject[] value.
							subTreeUnpacker83 = unpacker.ReadSubtree();
							try
							{
								tmp91 = this._serializer44.UnpackFrom(subTreeUnpacker83);
							}
							finally
							{
								if ((subTreeUnpacker83 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker83)).Dispose();
								}
							}
						}
						if ((tmp91 != null))
						{
							result.m_skill_star = tmp91;
						}
					}
					else if ((tmp68 == "m_skill_link_special"))
					{
						// Key m_skill_link_special via _serializer43.
						global::Comm.Core.Api.GenericObjects.Master.MSkillLinkSpecial.MSkillLinkSpecialObject[] tmp92 = default(global::Comm.Core.Api.GenericObjects.Master.MSkillLinkSpecial.MSkillLinkSpecialObject[]);
						tmp92 = null;
						if (!(unpacker.Read()))
						{
							// Reports i on truncated data.
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp92 = this._serializer43.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker84 = default(global::MsgPack.Unpacker);
							subTreeUnpacker84 = null;
							subTreeUnpacker84 = unpacker.ReadSubtree();
							try
							{
								tmp92 = this._serializer43.UnpackFrom(subTreeUnpacker84);
							}
							finally
							{
								if ((subTreeUnpacker84 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker84)).Dispose();
								}
							}
						}
						if ((tmp92 != null))
						{
							result.m_skill_link_special = tmp92;
						}
					}
					else if ((tmp68 == "m_skill_link"))
					{
						// Key m_skill_link via _serializer42.
						global::Comm.Core.Api.GenericObjects.Master.MSkillLink.MSkillLinkObject[] tmp93 = default(global::Comm.Core.Api.GenericObjects.Master.MSkillLink.MSkillLinkObject[]);
						tmp93 = null;
						if (!(unpacker.Read()))
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp93 = this._serializer42.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker85 = default(global::MsgPack.Unpacker);
							subTreeUnpacker85 = null;
							subTreeUnpacker85 = unpacker.ReadSubtree();
							try
							{
								tmp93 = this._serializer42.UnpackFrom(subTreeUnpacker85);
							}
							finally
							{
								if ((subTreeUnpacker85 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker85)).Dispose();
								}
							}
						}
						// Null keeps m_skill_link.
						if ((tmp93 != null))
						{
							result.m_skill_link = tmp93;
						}
					}
					else if ((tmp68 == "m_skill_adlib"))
					{
						// Key m_skill_adlib via _serializer41.
						global::Comm.Core.Api.GenericObjects.Master.MSkillAdlib.MSkillAdlibObject[] tmp94 = default(global::Comm.Core.Api.GenericObjects.Master.MSkillAdlib.MSkillAdlibObject[]);
						tmp94 = null;
						if (!(unpacker.Read()))
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp94 = this._serializer41.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker86 = default(global::MsgPack.Unpacker);
							subTreeUnpacker86 = null;
							// Subtree reader confined to this value.
							subTreeUnpacker86 = unpacker.ReadSubtree();
							try
							{
								tmp94 = this._serializer41.UnpackFrom(subTreeUnpacker86);
							}
							finally
							{
								if ((subTreeUnpacker86 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker86)).Dispose();
								}
							}
						}
						if ((tmp94 != null))
						{
							result.m_skill_adlib = tmp94;
						}
					}
					else if ((tmp68 == "m_scout"))
					{
						// Key m_scout via _serializer40.
						global::Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject[] tmp95 = default(global::Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject[]);
						tmp95 = null;
						if (!(unpacker.Read()))
						{
							// Missing value for pair i.
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp95 = this._serializer40.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker87 = default(global::MsgPack.Unpacker);
							subTreeUnpacker87 = null;
							subTreeUnpacker87 = unpacker.ReadSubtree();
							try
							{
								tmp95 = this._serializer40.UnpackFrom(subTreeUnpacker87);
							}
							finally
							{
								if ((subTreeUnpacker87 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker87)).Dispose();
								}
							}
						}
						if ((tmp95 != null))
						{
							result.m_scout = tmp95;
						}
					}
					else if ((tmp68 == "m_program_theater"))
					{
						// Key m_program_theater via _serializer39.
						global::Comm.Core.Api.GenericObjects.Master.MProgramTheater.MProgramTheaterObject[] tmp96 = default(global::Comm.Core.Api.GenericObjects.Master.MProgramTheater.MProgramTheaterObject[]);
						tmp96 = null;
						if (!(unpacker.Read()))
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp96 = this._serializer39.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker88 = default(global::MsgPack.Unpacker);
							subTreeUnpacker88 = null;
							subTreeUnpacker88 = unpacker.ReadSubtree();
							try
							{
								tmp96 = this._serializer39.UnpackFrom(subTreeUnpacker88);
							}
							finally
							{
								if ((subTreeUnpacker88 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker88)).Dispose();
								}
							}
						}
						// Null does not overwrite m_program_theater.
						if ((tmp96 != null))
						{
							result.m_program_theater = tmp96;
						}
					}
					else if ((tmp68 == "m_program_performance"))
					{
						// Key m_program_performance via _serializer38.
						global::Comm.Core.Api.GenericObjects.Master.MProgramPerformance.MProgramPerformanceObject[] tmp97 = default(global::Comm.Core.Api.GenericObjects.Master.MProgramPerformance.MProgramPerformanceObject[]);
						tmp97 = null;
						if (!(unpacker.Read()))
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp97 = this._serializer38.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker89 = default(global::MsgPack.Unpacker);
							subTreeUnpacker89 = null;
							// Subtree for the performance collection.
							subTreeUnpacker89 = unpacker.ReadSubtree();
							try
							{
								tmp97 = this._serializer38.UnpackFrom(subTreeUnpacker89);
							}
							finally
							{
								if ((subTreeUnpacker89 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker89)).Dispose();
								}
							}
						}
						if ((tmp97 != null))
						{
							result.m_program_performance = tmp97;
						}
					}
					else if ((tmp68 == "m_program_outing"))
					{
						// Key m_program_outing via _serializer37.
						global::Comm.Core.Api.GenericObjects.Master.MProgramOuting.MProgramOutingObject[] tmp98 = default(global::Comm.Core.Api.GenericObjects.Master.MProgramOuting.MProgramOutingObject[]);
						tmp98 = null;
						if (!(unpacker.Read()))
						{
							// Reports pair index i.
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp98 = this._serializer37.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker90 = default(global::MsgPack.Unpacker);
							subTreeUnpacker90 = null;
							subTreeUnpacker90 = unpacker.ReadSubtree();
							try
							{
								tmp98 = this._serializer37.UnpackFrom(subTreeUnpacker90);
							}
							finally
							{
								if ((subTreeUnpacker90 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker90)).Dispose();
								}
							}
						}
						if ((tmp98 != null))
						{
							result.m_program_outing = tmp98;
						}
					}
					else if ((tmp68 == "m_program_lesson_spot"))
					{
						// Key m_program_lesson_spot via _serializer36.
						global::Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot.MProgramLessonSpotObject[] tmp99 = default(global::Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot.MProgramLessonSpotObject[]);
						tmp99 = null;
						if (!(unpacker.Read()))
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp99 = this._serializer36.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker91 = default(global::MsgPack.Unpacker);
							subTreeUnpacker91 = null;
							subTreeUnpacker91 = unpacker.ReadSubtree();
							try
							{
								tmp99 = this._serializer36.UnpackFrom(subTreeUnpacker91);
							}
							finally
							{
								if ((subTreeUnpacker91 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker91)).Dispose();
								}
							}
						}
						// Null leaves m_program_lesson_spot unchanged.
						if ((tmp99 != null))
						{
							result.m_program_lesson_spot = tmp99;
						}
					}
					else if ((tmp68 == "m_program_lesson_mission"))
					{
						// Key m_program_lesson_mission via _serializer35.
						global::Comm.Core.Api.GenericObjects.Master.MProgramLessonMission.MProgramLessonMissionObject[] tmp100 = default(global::Comm.Core.Api.GenericObjects.Master.MProgramLessonMission.MProgramLessonMissionObject[]);
						tmp100 = null;
						if (!(unpacker.Read()))
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp100 = this._serializer35.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker92 = default(global::MsgPack.Unpacker);
							subTreeUnpacker92 = null;
							// Bounded reader, released in finally.
							subTreeUnpacker92 = unpacker.ReadSubtree();
							try
							{
								tmp100 = this._serializer35.UnpackFrom(subTreeUnpacker92);
							}
							finally
							{
								if ((subTreeUnpacker92 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker92)).Dispose();
								}
							}
						}
						if ((tmp100 != null))
						{
							result.m_program_lesson_mission = tmp100;
						}
					}
					else if ((tmp68 == "m_program_lesson"))
					{
						// Key m_program_lesson via _serializer34.
						global::Comm.Core.Api.GenericObjects.Master.MProgramLesson.MProgramLessonObject[] tmp101 = default(global::Comm.Core.Api.GenericObjects.Master.MProgramLesson.MProgramLessonObject[]);
						tmp101 = null;
						if (!(unpacker.Read()))
						{
							// Missing value for pair i.
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp101 = this._serializer34.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker93 = default(global::MsgPack.Unpacker);
							subTreeUnpacker93 = null;
							subTreeUnpacker93 = unpacker.ReadSubtree();
							try
							{
								tmp101 = this._serializer34.UnpackFrom(subTreeUnpacker93);
							}
							finally
							{
								if ((subTreeUnpacker93 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker93)).Dispose();
								}
							}
						}
						if ((tmp101 != null))
						{
							result.m_program_lesson = tmp101;
						}
					}
					else if ((tmp68 == "m_program_etude"))
					{
						// Key m_program_etude via _serializer33.
						global::Comm.Core.Api.GenericObjects.Master.MProgramEtude.MProgramEtudeObject[] tmp102 = default(global::Comm.Core.Api.GenericObjects.Master.MProgramEtude.MProgramEtudeObject[]);
						tmp102 = null;
						if (!(unpacker.Read()))
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp102 = this._serializer33.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker94 = default(global::MsgPack.Unpacker);
							subTreeUnpacker94 = null;
							subTreeUnpacker94 = unpacker.ReadSubtree();
							try
							{
								tmp102 = this._serializer33.UnpackFrom(subTreeUnpacker94);
							}
							finally
							{
								if ((subTreeUnpacker94 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker94)).Dispose();
								}
							}
						}
						// Null keeps m_program_etude.
						if ((tmp102 != null))
						{
							result.m_program_etude = tmp102;
						}
					}
					else if ((tmp68 == "m_program"))
					{
						// Key m_program via _serializer32. It is tested after all the m_program_
						// keys; exact equality means it matches only the plain key.
						global::Comm.Core.Api.GenericObjects.Master.MProgram.MProgramObject[] tmp103 = default(global::Comm.Core.Api.GenericObjects.Master.MProgram.MProgramObject[]);
						tmp103 = null;
						if (!(unpacker.Read()))
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp103 = this._serializer32.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker95 = default(global::MsgPack.Unpacker);
							subTreeUnpacker95 = null;
							// Subtree for the MProgramObject[] value.
							subTreeUnpacker95 = unpacker.ReadSubtree();
							try
							{
								tmp103 = this._serializer32.UnpackFrom(subTreeUnpacker95);
							}
							finally
							{
								if ((subTreeUnpacker95 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker95)).Dispose();
								}
							}
						}
						if ((tmp103 != null))
						{
							result.m_program = tmp103;
						}
					}
					else if ((tmp68 == "m_product_bonus"))
					{
						// Key m_product_bonus via _serializer31.
						global::Comm.Core.Api.GenericObjects.Master.MProductBonus.MProductBonusObject[] tmp104 = default(global::Comm.Core.Api.GenericObjects.Master.MProductBonus.MProductBonusObject[]);
						tmp104 = null;
						if (!(unpacker.Read()))
						{
							// Reports i on early end of data.
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp104 = this._serializer31.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker96 = default(global::MsgPack.Unpacker);
							subTreeUnpacker96 = null;
							subTreeUnpacker96 = unpacker.ReadSubtree();
							try
							{
								tmp104 = this._serializer31.UnpackFrom(subTreeUnpacker96);
							}
							finally
							{
								if ((subTreeUnpacker96 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker96)).Dispose();
								}
							}
						}
						if ((tmp104 != null))
						{
							result.m_product_bonus = tmp104;
						}
					}
					else if ((tmp68 == "m_product"))
					{
						// Key m_product via _serializer30.
						global::Comm.Core.Api.GenericObjects.Master.MProduct.MProductObject[] tmp105 = default(global::Comm.Core.Api.GenericObjects.Master.MProduct.MProductObject[]);
						tmp105 = null;
						if (!(unpacker.Read()))
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp105 = this._serializer30.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker97 = default(global::MsgPack.Unpacker);
							subTreeUnpacker97 = null;
							subTreeUnpacker97 = unpacker.ReadSubtree();
							try
							{
								tmp105 = this._serializer30.UnpackFrom(subTreeUnpacker97);
							}
							finally
							{
								if ((subTreeUnpacker97 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker97)).Dispose();
								}
							}
						}
						// Null does not overwrite m_product.
						if ((tmp105 != null))
						{
							result.m_product = tmp105;
						}
					}
					else if ((tmp68 == "m_player_rank"))
					{
						// Key m_player_rank via _serializer29.
						global::Comm.Core.Api.GenericObjects.Master.MPlayerRank.MPlayerRankObject[] tmp106 = default(global::Comm.Core.Api.GenericObjects.Master.MPlayerRank.MPlayerRankObject[]);
						tmp106 = null;
						if (!(unpacker.Read()))
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp106 = this._serializer29.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker98 = default(global::MsgPack.Unpacker);
							subTreeUnpacker98 = null;
							// Subtree reader for this value.
							subTreeUnpacker98 = unpacker.ReadSubtree();
							try
							{
								tmp106 = this._serializer29.UnpackFrom(subTreeUnpacker98);
							}
							finally
							{
								if ((subTreeUnpacker98 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker98)).Dispose();
								}
							}
						}
						if ((tmp106 != null))
						{
							result.m_player_rank = tmp106;
						}
					}
					else if ((tmp68 == "m_option_background"))
					{
						// Key m_option_background via _serializer28.
						global::Comm.Core.Api.GenericObjects.Master.MOptionBackground.MOptionBackgroundObject[] tmp107 = default(global::Comm.Core.Api.GenericObjects.Master.MOptionBackground.MOptionBackgroundObject[]);
						tmp107 = null;
						if (!(unpacker.Read()))
						{
							// Missing value for pair i.
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp107 = this._serializer28.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker99 = default(global::MsgPack.Unpacker);
							subTreeUnpacker99 = null;
							subTreeUnpacker99 = unpacker.ReadSubtree();
							try
							{
								tmp107 = this._serializer28.UnpackFrom(subTreeUnpacker99);
							}
							finally
							{
								if ((subTreeUnpacker99 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker99)).Dispose();
								}
							}
						}
						if ((tmp107 != null))
						{
							result.m_option_background = tmp107;
						}
					}
					else if ((tmp68 == "m_mypage_banner"))
					{
						// Key m_mypage_banner via _serializer27.
						global::Comm.Core.Api.GenericObjects.Master.MMypageBanner.MMypageBannerObject[] tmp108 = default(global::Comm.Core.Api.GenericObjects.Master.MMypageBanner.MMypageBannerObject[]);
						tmp108 = null;
						if (!(unpacker.Read()))
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp108 = this._serializer27.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker100 = default(global::MsgPack.Unpacker);
							subTreeUnpacker100 = null;
							subTreeUnpacker100 = unpacker.ReadSubtree();
							try
							{
								tmp108 = this._serializer27.UnpackFrom(subTreeUnpacker100);
							}
							finally
							{
								if ((subTreeUnpacker100 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker100)).Dispose();
								}
							}
						}
						// Null leaves m_mypage_banner unchanged.
						if ((tmp108 != null))
						{
							result.m_mypage_banner = tmp108;
						}
					}
					else if ((tmp68 == "m_music"))
					{
						// Key m_music via _serializer26.
						global::Comm.Core.Api.GenericObjects.Master.MMusic.MMusicObject[] tmp109 = default(global::Comm.Core.Api.GenericObjects.Master.MMusic.MMusicObject[]);
						tmp109 = null;
						if (!(unpacker.Read()))
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp109 = this._serializer26.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker101 = default(global::MsgPack.Unpacker);
							subTreeUnpacker101 = null;
							// Subtree for the MMusicObject[] collection.
							subTreeUnpacker101 = unpacker.ReadSubtree();
							try
							{
								tmp109 = this._serializer26.UnpackFrom(subTreeUnpacker101);
							}
							finally
							{
								if ((subTreeUnpacker101 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker101)).Dispose();
								}
							}
						}
						if ((tmp109 != null))
						{
							result.m_music = tmp109;
						}
					}
					else if ((tmp68 == "m_item"))
					{
						// Key m_item via _serializer25.
						global::Comm.Core.Api.GenericObjects.Master.MItem.MItemObject[] tmp110 = default(global::Comm.Core.Api.GenericObjects.Master.MItem.MItemObject[]);
						tmp110 = null;
						if (!(unpacker.Read()))
						{
							// Reports pair index i.
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp110 = this._serializer25.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker102 = default(global::MsgPack.Unpacker);
							subTreeUnpacker102 = null;
							subTreeUnpacker102 = unpacker.ReadSubtree();
							try
							{
								tmp110 = this._serializer25.UnpackFrom(subTreeUnpacker102);
							}
							finally
							{
								if ((subTreeUnpacker102 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker102)).Dispose();
								}
							}
						}
						if ((tmp110 != null))
						{
							result.m_item = tmp110;
						}
					}
					else if ((tmp68 == "m_illust_album"))
					{
						// Key m_illust_album via _serializer24.
						global::Comm.Core.Api.GenericObjects.Master.MIllustAlbum.MIllustAlbumObject[] tmp111 = default(global::Comm.Core.Api.GenericObjects.Master.MIllustAlbum.MIllustAlbumObject[]);
						tmp111 = null;
						if (!(unpacker.Read()))
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp111 = this._serializer24.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker103 = default(global::MsgPack.Unpacker);
							subTreeUnpacker103 = null;
							subTreeUnpacker103 = unpacker.ReadSubtree();
							try
							{
								tmp111 = this._serializer24.UnpackFrom(subTreeUnpacker103);
							}
							finally
							{
								if ((subTreeUnpacker103 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker103)).Dispose();
								}
							}
						}
						// Null keeps m_illust_album.
						if ((tmp111 != null))
						{
							result.m_illust_album = tmp111;
						}
					}
					else if ((tmp68 == "m_exchange"))
					{
						// Key m_exchange via _serializer23.
						global::Comm.Core.Api.GenericObjects.Master.MExchange.MExchangeObject[] tmp112 = default(global::Comm.Core.Api.GenericObjects.Master.MExchange.MExchangeObject[]);
						tmp112 = null;
						if (!(unpacker.Read()))
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp112 = this._serializer23.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker104 = default(global::MsgPack.Unpacker);
							subTreeUnpacker104 = null;
							// Bounded reader, disposed in finally.
							subTreeUnpacker104 = unpacker.ReadSubtree();
							try
							{
								tmp112 = this._serializer23.UnpackFrom(subTreeUnpacker104);
							}
							finally
							{
								if ((subTreeUnpacker104 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker104)).Dispose();
								}
							}
						}
						if ((tmp112 != null))
						{
							result.m_exchange = tmp112;
						}
					}
					else if ((tmp68 == "m_event_sd_talk"))
					{
						// Key m_event_sd_talk via _serializer22.
						global::Comm.Core.Api.GenericObjects.Master.MEventSdTalk.MEventSdTalkObject[] tmp113 = default(global::Comm.Core.Api.GenericObjects.Master.MEventSdTalk.MEventSdTalkObject[]);
						tmp113 = null;
						if (!(unpacker.Read()))
						{
							// Missing value for pair i.
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp113 = this._serializer22.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker105 = default(global::MsgPack.Unpacker);
							subTreeUnpacker105 = null;
							subTreeUnpacker105 = unpacker.ReadSubtree();
							try
							{
								tmp113 = this._serializer22.UnpackFrom(subTreeUnpacker105);
							}
							finally
							{
								if ((subTreeUnpacker105 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker105)).Dispose();
								}
							}
						}
						if ((tmp113 != null))
						{
							result.m_event_sd_talk = tmp113;
						}
					}
					else if ((tmp68 == "m_event_ranking_reward"))
					{
						// Key m_event_ranking_reward via _serializer21.
						global::Comm.Core.Api.GenericObjects.Master.MEventRankingReward.MEventRankingRewardObject[] tmp114 = default(global::Comm.Core.Api.GenericObjects.Master.MEventRankingReward.MEventRankingRewardObject[]);
						tmp114 = null;
						if (!(unpacker.Read()))
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp114 = this._serializer21.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker106 = default(global::MsgPack.Unpacker);
							subTreeUnpacker106 = null;
							subTreeUnpacker106 = unpacker.ReadSubtree();
							try
							{
								tmp114 = this._serializer21.UnpackFrom(subTreeUnpacker106);
							}
							finally
							{
								if ((subTreeUnpacker106 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker106)).Dispose();
								}
							}
						}
						// Null does not overwrite m_event_ranking_reward.
						if ((tmp114 != null))
						{
							result.m_event_ranking_reward = tmp114;
						}
					}
					else if ((tmp68 == "m_event_point_reward"))
					{
						// Key m_event_point_reward via _serializer20.
						global::Comm.Core.Api.GenericObjects.Master.MEventPointReward.MEventPointRewardObject[] tmp115 = default(global::Comm.Core.Api.GenericObjects.Master.MEventPointReward.MEventPointRewardObject[]);
						tmp115 = null;
						if (!(unpacker.Read()))
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp115 = this._serializer20.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker107 = default(global::MsgPack.Unpacker);
							subTreeUnpacker107 = null;
							// Subtree for the reward collection.
							subTreeUnpacker107 = unpacker.ReadSubtree();
							try
							{
								tmp115 = this._serializer20.UnpackFrom(subTreeUnpacker107);
							}
							finally
							{
								if ((subTreeUnpacker107 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker107)).Dispose();
								}
							}
						}
						if ((tmp115 != null))
						{
							result.m_event_point_reward = tmp115;
						}
					}
					else if ((tmp68 == "m_event_point_loop_reward"))
					{
						// Key m_event_point_loop_reward via _serializer19.
						global::Comm.Core.Api.GenericObjects.Master.MEventPointLoopReward.MEventPointLoopRewardObject[] tmp116 = default(global::Comm.Core.Api.GenericObjects.Master.MEventPointLoopReward.MEventPointLoopRewardObject[]);
						tmp116 = null;
						if (!(unpacker.Read()))
						{
							// Reports i if the value is missing.
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp116 = this._serializer19.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker108 = default(global::MsgPack.Unpacker);
							subTreeUnpacker108 = null;
							subTreeUnpacker108 = unpacker.ReadSubtree();
							try
							{
								tmp116 = this._serializer19.UnpackFrom(subTreeUnpacker108);
							}
							finally
							{
								if ((subTreeUnpacker108 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker108)).Dispose();
								}
							}
						}
						if ((tmp116 != null))
						{
							result.m_event_point_loop_reward = tmp116;
						}
					}
					else if ((tmp68 == "m_event_outing_spot"))
					{
						// Key m_event_outing_spot via _serializer18.
						global::Comm.Core.Api.GenericObjects.Master.MEventOutingSpot.MEventOutingSpotObject[] tmp117 = default(global::Comm.Core.Api.GenericObjects.Master.MEventOutingSpot.MEventOutingSpotObject[]);
						tmp117 = null;
						if (!(unpacker.Read()))
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp117 = this._serializer18.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker109 = default(global::MsgPack.Unpacker);
							subTreeUnpacker109 = null;
							subTreeUnpacker109 = unpacker.ReadSubtree();
							try
							{
								tmp117 = this._serializer18.UnpackFrom(subTreeUnpacker109);
							}
							finally
							{
								if ((subTreeUnpacker109 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker109)).Dispose();
								}
							}
						}
						// Null leaves m_event_outing_spot unchanged.
						if ((tmp117 != null))
						{
							result.m_event_outing_spot = tmp117;
						}
					}
					else if ((tmp68 == "m_event_kamepon_sheet"))
					{
						// Key m_event_kamepon_sheet via _serializer17.
						global::Comm.Core.Api.GenericObjects.Master.MEventKameponSheet.MEventKameponSheetObject[] tmp118 = default(global::Comm.Core.Api.GenericObjects.Master.MEventKameponSheet.MEventKameponSheetObject[]);
						tmp118 = null;
						if (!(unpacker.Read()))
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp118 = this._serializer17.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker110 = default(global::MsgPack.Unpacker);
							subTreeUnpacker110 = null;
							// Subtree reader for this value.
							subTreeUnpacker110 = unpacker.ReadSubtree();
							try
							{
								tmp118 = this._serializer17.UnpackFrom(subTreeUnpacker110);
							}
							finally
							{
								if ((subTreeUnpacker110 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker110)).Dispose();
								}
							}
						}
						if ((tmp118 != null))
						{
							result.m_event_kamepon_sheet = tmp118;
						}
					}
					else if ((tmp68 == "m_event_kamepon"))
					{
						// Key m_event_kamepon via _serializer16.
						global::Comm.Core.Api.GenericObjects.Master.MEventKamepon.MEventKameponObject[] tmp119 = default(global::Comm.Core.Api.GenericObjects.Master.MEventKamepon.MEventKameponObject[]);
						tmp119 = null;
						if (!(unpacker.Read()))
						{
							// Missing value for pair i.
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp119 = this._serializer16.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker111 = default(global::MsgPack.Unpacker);
							subTreeUnpacker111 = null;
							subTreeUnpacker111 = unpacker.ReadSubtree();
							try
							{
								tmp119 = this._serializer16.UnpackFrom(subTreeUnpacker111);
							}
							finally
							{
								if ((subTreeUnpacker111 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker111)).Dispose();
								}
							}
						}
						if ((tmp119 != null))
						{
							result.m_event_kamepon = tmp119;
						}
					}
					else if ((tmp68 == "m_event_cheer_place"))
					{
						// Key m_event_cheer_place via _serializer15.
						global::Comm.Core.Api.GenericObjects.Master.MEventCheerPlace.MEventCheerPlaceObject[] tmp120 = default(global::Comm.Core.Api.GenericObjects.Master.MEventCheerPlace.MEventCheerPlaceObject[]);
						tmp120 = null;
						if (!(unpacker.Read()))
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp120 = this._serializer15.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker112 = default(global::MsgPack.Unpacker);
							subTreeUnpacker112 = null;
							subTreeUnpacker112 = unpacker.ReadSubtree();
							try
							{
								tmp120 = this._serializer15.UnpackFrom(subTreeUnpacker112);
							}
							finally
							{
								if ((subTreeUnpacker112 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker112)).Dispose();
								}
							}
						}
						// Null keeps m_event_cheer_place.
						if ((tmp120 != null))
						{
							result.m_event_cheer_place = tmp120;
						}
					}
					else if ((tmp68 == "m_event_card_star"))
					{
						// Key m_event_card_star via _serializer14.
						global::Comm.Core.Api.GenericObjects.Master.MEventCardStar.MEventCardStarObject[] tmp121 = default(global::Comm.Core.Api.GenericObjects.Master.MEventCardStar.MEventCardStarObject[]);
						tmp121 = null;
						if (!(unpacker.Read()))
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp121 = this._serializer14.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker113 = default(global::MsgPack.Unpacker);
							subTreeUnpacker113 = null;
							// Subtree for the MEventCardStarObject[] value.
							subTreeUnpacker113 = unpacker.ReadSubtree();
							try
							{
								tmp121 = this._serializer14.UnpackFrom(subTreeUnpacker113);
							}
							finally
							{
								if ((subTreeUnpacker113 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker113)).Dispose();
								}
							}
						}
						if ((tmp121 != null))
						{
							result.m_event_card_star = tmp121;
						}
					}
					else if ((tmp68 == "m_event_card_specialtraining"))
					{
						// Key m_event_card_specialtraining via _serializer13.
						global::Comm.Core.Api.GenericObjects.Master.MEventCardSpecialtraining.MEventCardSpecialtrainingObject[] tmp122 = default(global::Comm.Core.Api.GenericObjects.Master.MEventCardSpecialtraining.MEventCardSpecialtrainingObject[]);
						tmp122 = null;
						if (!(unpacker.Read()))
						{
							// Reports pair index i.
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp122 = this._serializer13.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker114 = default(global::MsgPack.Unpacker);
							subTreeUnpacker114 = null;
							subTreeUnpacker114 = unpacker.ReadSubtree();
							try
							{
								tmp122 = this._serializer13.UnpackFrom(subTreeUnpacker114);
							}
							finally
							{
								if ((subTreeUnpacker114 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker114)).Dispose();
								}
							}
						}
						if ((tmp122 != null))
						{
							result.m_event_card_specialtraining = tmp122;
						}
					}
					else if ((tmp68 == "m_event_card_level"))
					{
						// Key m_event_card_level via _serializer12.
						global::Comm.Core.Api.GenericObjects.Master.MEventCardLevel.MEventCardLevelObject[] tmp123 = default(global::Comm.Core.Api.GenericObjects.Master.MEventCardLevel.MEventCardLevelObject[]);
						tmp123 = null;
						if (!(unpacker.Read()))
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp123 = this._serializer12.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker115 = default(global::MsgPack.Unpacker);
							subTreeUnpacker115 = null;
							subTreeUnpacker115 = unpacker.ReadSubtree();
							try
							{
								tmp123 = this._serializer12.UnpackFrom(subTreeUnpacker115);
							}
							finally
							{
								if ((subTreeUnpacker115 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker115)).Dispose();
								}
							}
						}
						// Null does not overwrite m_event_card_level.
						if ((tmp123 != null))
						{
							result.m_event_card_level = tmp123;
						}
					}
					else if ((tmp68 == "m_event_boost_card"))
					{
						// Key m_event_boost_card via _serializer11.
						global::Comm.Core.Api.GenericObjects.Master.MEventBoostCard.MEventBoostCardObject[] tmp124 = default(global::Comm.Core.Api.GenericObjects.Master.MEventBoostCard.MEventBoostCardObject[]);
						tmp124 = null;
						if (!(unpacker.Read()))
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp124 = this._serializer11.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker116 = default(global::MsgPack.Unpacker);
							subTreeUnpacker116 = null;
							// Bounded reader, released in finally.
							subTreeUnpacker116 = unpacker.ReadSubtree();
							try
							{
								tmp124 = this._serializer11.UnpackFrom(subTreeUnpacker116);
							}
							finally
							{
								if ((subTreeUnpacker116 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker116)).Dispose();
								}
							}
						}
						if ((tmp124 != null))
						{
							result.m_event_boost_card = tmp124;
						}
					}
					else if ((tmp68 == "m_event_banner"))
					{
						// Key m_event_banner via _serializer10.
						global::Comm.Core.Api.GenericObjects.Master.MEventBanner.MEventBannerObject[] tmp125 = default(global::Comm.Core.Api.GenericObjects.Master.MEventBanner.MEventBannerObject[]);
						tmp125 = null;
						if (!(unpacker.Read()))
						{
							// Missing value for pair i.
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp125 = this._serializer10.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker117 = default(global::MsgPack.Unpacker);
							subTreeUnpacker117 = null;
							subTreeUnpacker117 = unpacker.ReadSubtree();
							try
							{
								tmp125 = this._serializer10.UnpackFrom(subTreeUnpacker117);
							}
							finally
							{
								if ((subTreeUnpacker117 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker117)).Dispose();
								}
							}
						}
						if ((tmp125 != null))
						{
							result.m_event_banner = tmp125;
						}
					}
					else if ((tmp68 == "m_event"))
					{
						// Key m_event via _serializer9. It is tested after every m_event_ key, but
						// equality still lets it match only "m_event" itself.
						global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject[] tmp126 = default(global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject[]);
						tmp126 = null;
						if (!(unpacker.Read()))
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp126 = this._serializer9.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker118 = default(global::MsgPack.Unpacker);
							subTreeUnpacker118 = null;
							// Subtree for the MEventObject[] collection.
							subTreeUnpacker118 = unpacker.ReadSubtree();
							try
							{
								tmp126 = this._serializer9.UnpackFrom(subTreeUnpacker118);
							}
							finally
							{
								if ((subTreeUnpacker118 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker118)).Dispose();
								}
							}
						}
						// Null leaves m_event unchanged.
						if ((tmp126 != null))
						{
							result.m_event = tmp126;
						}
					}
					else if ((tmp68 == "m_etude_emotion"))
					{
						// Key m_etude_emotion via _serializer8.
						global::Comm.Core.Api.GenericObjects.Master.MEtudeEmotion.MEtudeEmotionObject[] tmp127 = default(global::Comm.Core.Api.GenericObjects.Master.MEtudeEmotion.MEtudeEmotionObject[]);
						tmp127 = null;
						if (!(unpacker.Read()))
						{
							// Reports i on truncated data.
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp127 = this._serializer8.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker119 = default(global::MsgPack.Unpacker);
							subTreeUnpacker119 = null;
							subTreeUnpacker119 = unpacker.ReadSubtree();
							try
							{
								tmp127 = this._serializer8.UnpackFrom(subTreeUnpacker119);
							}
							finally
							{
								if ((subTreeUnpacker119 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker119)).Dispose();
								}
							}
						}
						if ((tmp127 != null))
						{
							result.m_etude_emotion = tmp127;
						}
					}
					else if ((tmp68 == "m_emergency_flag"))
					{
						// Key m_emergency_flag: a single MEmergencyFlagObject via _serializer7,
						// not an array.
						global::Comm.Core.Api.GenericObjects.Master.MEmergencyFlag.MEmergencyFlagObject tmp128 = default(global::Comm.Core.Api.GenericObjects.Master.MEmergencyFlag.MEmergencyFlagObject);
						tmp128 = null;
						if (!(unpacker.Read()))
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							// A nil value decodes here without a subtree.
							tmp128 = this._serializer7.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker120 = default(global::MsgPack.Unpacker);
							subTreeUnpacker120 = null;
							// A packed object spans several tokens, so it is read through this
							// subtree.
							subTreeUnpacker120 = unpacker.ReadSubtree();
							try
							{
								tmp128 = this._serializer7.UnpackFrom(subTreeUnpacker120);
							}
							finally
							{
								if ((subTreeUnpacker120 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker120)).Dispose();
								}
							}
						}
						// Null keeps m_emergency_flag.
						if ((tmp128 != null))
						{
							result.m_emergency_flag = tmp128;
						}
					}
					else if ((tmp68 == "m_chara_profile"))
					{
						// Key m_chara_profile via _serializer6.
						global::Comm.Core.Api.GenericObjects.Master.MCharaProfile.MCharaProfileObject[] tmp129 = default(global::Comm.Core.Api.GenericObjects.Master.MCharaProfile.MCharaProfileObject[]);
						tmp129 = null;
						if (!(unpacker.Read()))
						{
							// Missing value for pair i.
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp129 = this._serializer6.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker121 = default(global::MsgPack.Unpacker);
							subTreeUnpacker121 = null;
							subTreeUnpacker121 = unpacker.ReadSubtree();
							try
							{
								tmp129 = this._serializer6.UnpackFrom(subTreeUnpacker121);
							}
							finally
							{
								if ((subTreeUnpacker121 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker121)).Dispose();
								}
							}
						}
						if ((tmp129 != null))
						{
							result.m_chara_profile = tmp129;
						}
					}
					else if ((tmp68 == "m_chara"))
					{
						// Key m_chara via _serializer5, tested after m_chara_profile.
						global::Comm.Core.Api.GenericObjects.Master.MChara.MCharaObject[] tmp130 = default(global::Comm.Core.Api.GenericObjects.Master.MChara.MCharaObject[]);
						tmp130 = null;
						if (!(unpacker.Read()))
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp130 = this._serializer5.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker122 = default(global::MsgPack.Unpacker);
							subTreeUnpacker122 = null;
							subTreeUnpacker122 = unpacker.ReadSubtree();
							try
							{
								tmp130 = this._serializer5.UnpackFrom(subTreeUnpacker122);
							}
							finally
							{
								if ((subTreeUnpacker122 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker122)).Dispose();
								}
							}
						}
						// Null does not overwrite m_chara.
						if ((tmp130 != null))
						{
							result.m_chara = tmp130;
						}
					}
					else if ((tmp68 == "m_card"))
					{
						// Key m_card via _serializer4.
						global::Comm.Core.Api.GenericObjects.Master.MCard.MCardObject[] tmp131 = default(global::Comm.Core.Api.GenericObjects.Master.MCard.MCardObject[]);
						tmp131 = null;
						if (!(unpacker.Read()))
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp131 = this._serializer4.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker123 = default(global::MsgPack.Unpacker);
							subTreeUnpacker123 = null;
							// Subtree for the MCardObject[] value.
							subTreeUnpacker123 = unpacker.ReadSubtree();
							try
							{
								tmp131 = this._serializer4.UnpackFrom(subTreeUnpacker123);
							}
							finally
							{
								if ((subTreeUnpacker123 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker123)).Dispose();
								}
							}
						}
						if ((tmp131 != null))
						{
							result.m_card = tmp131;
						}
					}
					else if ((tmp68 == "m_campaign"))
					{
						// Key m_campaign via _serializer3.
						global::Comm.Core.Api.GenericObjects.Master.MCampaign.MCampaignObject[] tmp132 = default(global::Comm.Core.Api.GenericObjects.Master.MCampaign.MCampaignObject[]);
						tmp132 = null;
						if (!(unpacker.Read()))
						{
							// Reports pair index i.
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp132 = this._serializer3.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker124 = default(global::MsgPack.Unpacker);
							subTreeUnpacker124 = null;
							subTreeUnpacker124 = unpacker.ReadSubtree();
							try
							{
								tmp132 = this._serializer3.UnpackFrom(subTreeUnpacker124);
							}
							finally
							{
								if ((subTreeUnpacker124 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker124)).Dispose();
								}
							}
						}
						if ((tmp132 != null))
						{
							result.m_campaign = tmp132;
						}
					}
					else if ((tmp68 == "m_blog"))
					{
						// Key m_blog via _serializer2, the last object-valued branch in the chain.
						global::Comm.Core.Api.GenericObjects.Master.MBlog.MBlogObject[] tmp133 = default(global::Comm.Core.Api.GenericObjects.Master.MBlog.MBlogObject[]);
						tmp133 = null;
						if (!(unpacker.Read()))
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (!(unpacker.IsArrayHeader || unpacker.IsMapHeader))
						{
							tmp133 = this._serializer2.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker subTreeUnpacker125 = default(global::MsgPack.Unpacker);
							subTreeUnpacker125 = null;
							// Bounded reader for the MBlogObject[] value, disposed in finally.
							subTreeUnpacker125 = unpacker.ReadSubtree();
							try
							{
								tmp133 = this._serializer2.UnpackFrom(subTreeUnpacker125);
							}
							finally
							{
								if ((subTreeUnpacker125 != null))
								{
									((global::System.IDisposable)(subTreeUnpacker125)).Dispose();
								}
							}
						}
						// Null leaves m_blog unchanged.
						if ((tmp133 != null))
						{
							result.m_blog = tmp133;
						}
					}
					else if ((tmp68 == "low_revision_flag"))
					{
						// Key low_revision_flag. The helper reads its value directly, and a
						// value-less result leaves the field as it was.
						global::System.Nullable<int> tmp134 = default(global::System.Nullable<int>);
						tmp134 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MasterObject), "Int32 low_revision_flag");
						if (tmp134.HasValue)
						{
							result.low_revision_flag = tmp134.Value;
						}
					}
					else if ((tmp68 == "event_revision_flag"))
					{
						// Key event_revision_flag, handled the same way as the other Int32 keys.
						global::System.Nullable<int> tmp135 = default(global::System.Nullable<int>);
						tmp135 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MasterObject), "Int32 event_revision_flag");
						if (tmp135.HasValue)
						{
							result.event_revision_flag = tmp135.Value;
						}
					}
					else if ((tmp68 == "basic_revision"))
					{
						// Key basic_revision, the final known key tested; reaching it takes 67
						// comparisons.
						global::System.Nullable<int> tmp136 = default(global::System.Nullable<int>);
						tmp136 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MasterObject), "Int32 basic_revision");
						if (tmp136.HasValue)
						{
							result.basic_revision = tmp136.Value;
						}
					}
					else
					{
						// Unknown key: Skip discards its value, including a whole nested array or
						// map, so the loop stays aligned on the next key. A payload with extra
						// keys therefore still decodes, with those values dropped.
						unpacker.Skip();
					}
				}
			}
			// Reached from both branches. The caller gets the populated object, and any member not
			// supplied keeps its constructed value.
			return result;
		}
		
		/// <summary>
		/// Returns whenTrue if condition is true, otherwise whenFalse. Both arguments are evaluated
		/// by the caller before the call, unlike with the ?: operator, so any side effects in
		/// either argument happen every time.
		/// </summary>
		private static T __Conditional<T>(bool condition, T whenTrue, T whenFalse)
		{
			if (condition)
			{
				return whenTrue;
			}
			else
			{
				return whenFalse;
			}
		}
	}
}
