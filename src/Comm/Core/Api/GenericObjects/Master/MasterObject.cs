/*
 * Gathers the whole master-data payload into one MessagePack record. Four int header fields come
 * first, followed by one member per table, most of them arrays of the row types declared in the
 * sibling Master namespaces. Indexes run without gaps from 0 to 66, and each must stay bound to
 * the same property for a payload to decode into the right member. m_task_limited_term and
 * m_emergency_flag hold a single object instead of an array, so code reading them must not
 * iterate. Any table member may be null when the payload sends nil for it.
 */
using MsgPack.Serialization;

#region MasterObject

namespace Comm.Core.Api.GenericObjects.Master
{
	public class MasterObject
	{
		/// <summary>
		/// The header takes indexes 0 to 3 and all four fields are int. The three flags are numbers
		/// rather than bool, so readers compare them against values instead of true or false.
		/// </summary>
		[MessagePackMember(0)]
		public int basic_revision { get; set; }
		[MessagePackMember(1)]
		public int low_revision_flag { get; set; }
		[MessagePackMember(2)]
		public int event_revision_flag { get; set; }
		[MessagePackMember(3)]
		public int manifesto_revision_flag { get; set; }
		/// <summary>
		/// Table members start at index 4. Both product tables use a uint product_id, so rows from
		/// the two can be compared without casting.
		/// </summary>
		[MessagePackMember(4)]
		public global::Comm.Core.Api.GenericObjects.Master.MProduct.MProductObject[] m_product { get; set; }
		[MessagePackMember(5)]
		public global::Comm.Core.Api.GenericObjects.Master.MProductBonus.MProductBonusObject[] m_product_bonus { get; set; }
		[MessagePackMember(6)]
		public global::Comm.Core.Api.GenericObjects.Master.MChara.MCharaObject[] m_chara { get; set; }
		/// <summary>
		/// Each MCardObject in m_card carries three nested ItemEventInfoRootObject members.
		/// Decoding this array therefore walks deeper structure than most tables.
		/// </summary>
		[MessagePackMember(7)]
		public global::Comm.Core.Api.GenericObjects.Master.MCard.MCardObject[] m_card { get; set; }
		/// <summary>
		/// From here on, the row types are referenced by fully qualified names in their own
		/// namespaces. This class fixes only each table's position in the payload.
		/// </summary>
		[MessagePackMember(8)]
		public global::Comm.Core.Api.GenericObjects.Master.MSkillStar.MSkillStarObject[] m_skill_star { get; set; }
		[MessagePackMember(9)]
		public global::Comm.Core.Api.GenericObjects.Master.MSkillAdlib.MSkillAdlibObject[] m_skill_adlib { get; set; }
		[MessagePackMember(10)]
		public global::Comm.Core.Api.GenericObjects.Master.MCharaProfile.MCharaProfileObject[] m_chara_profile { get; set; }
		[MessagePackMember(11)]
		public global::Comm.Core.Api.GenericObjects.Master.MSkillLink.MSkillLinkObject[] m_skill_link { get; set; }
		[MessagePackMember(12)]
		public global::Comm.Core.Api.GenericObjects.Master.MMypageBanner.MMypageBannerObject[] m_mypage_banner { get; set; }
		[MessagePackMember(13)]
		public global::Comm.Core.Api.GenericObjects.Master.MEventBanner.MEventBannerObject[] m_event_banner { get; set; }
		[MessagePackMember(14)]
		public global::Comm.Core.Api.GenericObjects.Master.MStoryAct.MStoryActObject[] m_story_act { get; set; }
		[MessagePackMember(15)]
		public global::Comm.Core.Api.GenericObjects.Master.MStoryEpisode.MStoryEpisodeObject[] m_story_episode { get; set; }
		[MessagePackMember(16)]
		public global::Comm.Core.Api.GenericObjects.Master.MIllustAlbum.MIllustAlbumObject[] m_illust_album { get; set; }
		[MessagePackMember(17)]
		public global::Comm.Core.Api.GenericObjects.Master.MStoryBackstage.MStoryBackstageObject[] m_story_backstage { get; set; }
		[MessagePackMember(18)]
		public global::Comm.Core.Api.GenericObjects.Master.MStoryBackstageEpisode.MStoryBackstageEpisodeObject[] m_story_backstage_episode { get; set; }
		[MessagePackMember(19)]
		public global::Comm.Core.Api.GenericObjects.Master.MStoryCrossBackstage.MStoryCrossBackstageObject[] m_story_cross_backstage { get; set; }
		[MessagePackMember(20)]
		public global::Comm.Core.Api.GenericObjects.Master.MStoryEvent.MStoryEventObject[] m_story_event { get; set; }
		[MessagePackMember(21)]
		public global::Comm.Core.Api.GenericObjects.Master.MStoryEventEpisode.MStoryEventEpisodeObject[] m_story_event_episode { get; set; }
		[MessagePackMember(22)]
		public global::Comm.Core.Api.GenericObjects.Master.MStoryCampBackstage.MStoryCampBackstageObject[] m_story_camp_backstage { get; set; }
		[MessagePackMember(23)]
		public global::Comm.Core.Api.GenericObjects.Master.MProgram.MProgramObject[] m_program { get; set; }
		[MessagePackMember(24)]
		public global::Comm.Core.Api.GenericObjects.Master.MProgramLesson.MProgramLessonObject[] m_program_lesson { get; set; }
		[MessagePackMember(25)]
		public global::Comm.Core.Api.GenericObjects.Master.MProgramLessonMission.MProgramLessonMissionObject[] m_program_lesson_mission { get; set; }
		/// <summary>
		/// Each row in m_program_lesson_spot holds its own PartnerIdsObject array, so this member
		/// is an array of arrays on the wire.
		/// </summary>
		[MessagePackMember(26)]
		public global::Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot.MProgramLessonSpotObject[] m_program_lesson_spot { get; set; }
		[MessagePackMember(27)]
		public global::Comm.Core.Api.GenericObjects.Master.MStoryProgramLessonEpisode.MStoryProgramLessonEpisodeObject[] m_story_program_lesson_episode { get; set; }
		[MessagePackMember(28)]
		public global::Comm.Core.Api.GenericObjects.Master.MProgramPerformance.MProgramPerformanceObject[] m_program_performance { get; set; }
		[MessagePackMember(29)]
		public global::Comm.Core.Api.GenericObjects.Master.MSkillLinkSpecial.MSkillLinkSpecialObject[] m_skill_link_special { get; set; }
		[MessagePackMember(30)]
		public global::Comm.Core.Api.GenericObjects.Master.MProgramTheater.MProgramTheaterObject[] m_program_theater { get; set; }
		[MessagePackMember(31)]
		public global::Comm.Core.Api.GenericObjects.Master.MWorkspot.MWorkspotObject[] m_workspot { get; set; }
		[MessagePackMember(32)]
		public global::Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject[] m_scout { get; set; }
		[MessagePackMember(33)]
		public global::Comm.Core.Api.GenericObjects.Master.MItem.MItemObject[] m_item { get; set; }
		[MessagePackMember(34)]
		public global::Comm.Core.Api.GenericObjects.Master.MTitle.MTitleObject[] m_title { get; set; }
		[MessagePackMember(35)]
		public global::Comm.Core.Api.GenericObjects.Master.MMusic.MMusicObject[] m_music { get; set; }
		[MessagePackMember(36)]
		public global::Comm.Core.Api.GenericObjects.Master.MTaskRookie.MTaskRookieObject[] m_task_rookie { get; set; }
		[MessagePackMember(37)]
		public global::Comm.Core.Api.GenericObjects.Master.MTaskDaily.MTaskDailyObject[] m_task_daily { get; set; }
		[MessagePackMember(38)]
		public global::Comm.Core.Api.GenericObjects.Master.MTaskWeekly.MTaskWeeklyObject[] m_task_weekly { get; set; }
		/// <summary>
		/// m_task_limited_term is typed as a single MTaskLimitedTermObject, not an array. The
		/// payload must supply one record here, while m_task_limited right after it is a list.
		/// </summary>
		[MessagePackMember(39)]
		public global::Comm.Core.Api.GenericObjects.Master.MTaskLimitedTerm.MTaskLimitedTermObject m_task_limited_term { get; set; }
		[MessagePackMember(40)]
		public global::Comm.Core.Api.GenericObjects.Master.MTaskLimited.MTaskLimitedObject[] m_task_limited { get; set; }
		[MessagePackMember(41)]
		public global::Comm.Core.Api.GenericObjects.Master.MPlayerRank.MPlayerRankObject[] m_player_rank { get; set; }
		[MessagePackMember(42)]
		public global::Comm.Core.Api.GenericObjects.Master.MCampaign.MCampaignObject[] m_campaign { get; set; }
		/// <summary>
		/// The row types at indexes 45 to 50 all carry an event_id field, as do those at 53, 54,
		/// 61, 62 and 63. m_event_boost_card rows are keyed by event_boost_id instead.
		/// </summary>
		[MessagePackMember(43)]
		public global::Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject[] m_event { get; set; }
		[MessagePackMember(44)]
		public global::Comm.Core.Api.GenericObjects.Master.MEventBoostCard.MEventBoostCardObject[] m_event_boost_card { get; set; }
		[MessagePackMember(45)]
		public global::Comm.Core.Api.GenericObjects.Master.MEventCardLevel.MEventCardLevelObject[] m_event_card_level { get; set; }
		[MessagePackMember(46)]
		public global::Comm.Core.Api.GenericObjects.Master.MEventCardStar.MEventCardStarObject[] m_event_card_star { get; set; }
		[MessagePackMember(47)]
		public global::Comm.Core.Api.GenericObjects.Master.MEventCardSpecialtraining.MEventCardSpecialtrainingObject[] m_event_card_specialtraining { get; set; }
		/// <summary>
		/// The three reward tables at 48 to 50 each nest an ItemEventInfoRootObject per row, so
		/// these arrays decode nested records.
		/// </summary>
		[MessagePackMember(48)]
		public global::Comm.Core.Api.GenericObjects.Master.MEventPointReward.MEventPointRewardObject[] m_event_point_reward { get; set; }
		[MessagePackMember(49)]
		public global::Comm.Core.Api.GenericObjects.Master.MEventPointLoopReward.MEventPointLoopRewardObject[] m_event_point_loop_reward { get; set; }
		[MessagePackMember(50)]
		public global::Comm.Core.Api.GenericObjects.Master.MEventRankingReward.MEventRankingRewardObject[] m_event_ranking_reward { get; set; }
		[MessagePackMember(51)]
		public global::Comm.Core.Api.GenericObjects.Master.MTitleBackground.MTitleBackgroundObject[] m_title_background { get; set; }
		/// <summary>
		/// Each m_program_etude row brings its own string array, sdchara_resource_list.
		/// </summary>
		[MessagePackMember(52)]
		public global::Comm.Core.Api.GenericObjects.Master.MProgramEtude.MProgramEtudeObject[] m_program_etude { get; set; }
		[MessagePackMember(53)]
		public global::Comm.Core.Api.GenericObjects.Master.MEventKamepon.MEventKameponObject[] m_event_kamepon { get; set; }
		[MessagePackMember(54)]
		public global::Comm.Core.Api.GenericObjects.Master.MEventKameponSheet.MEventKameponSheetObject[] m_event_kamepon_sheet { get; set; }
		/// <summary>
		/// Each m_exchange row nests two ItemEventInfoRootObject records, from and to, that share
		/// one layout.
		/// </summary>
		[MessagePackMember(55)]
		public global::Comm.Core.Api.GenericObjects.Master.MExchange.MExchangeObject[] m_exchange { get; set; }
		[MessagePackMember(56)]
		public global::Comm.Core.Api.GenericObjects.Master.MEtudeEmotion.MEtudeEmotionObject[] m_etude_emotion { get; set; }
		[MessagePackMember(57)]
		public global::Comm.Core.Api.GenericObjects.Master.MVoice.MVoiceObject[] m_voice { get; set; }
		[MessagePackMember(58)]
		public global::Comm.Core.Api.GenericObjects.Master.MVoicePackage.MVoicePackageObject[] m_voice_package { get; set; }
		/// <summary>
		/// m_emergency_flag is a single MEmergencyFlagObject with two int flags. It is not an
		/// array, so it is read directly, not iterated.
		/// </summary>
		[MessagePackMember(59)]
		public global::Comm.Core.Api.GenericObjects.Master.MEmergencyFlag.MEmergencyFlagObject m_emergency_flag { get; set; }
		[MessagePackMember(60)]
		public global::Comm.Core.Api.GenericObjects.Master.MOptionBackground.MOptionBackgroundObject[] m_option_background { get; set; }
		[MessagePackMember(61)]
		public global::Comm.Core.Api.GenericObjects.Master.MEventCheerPlace.MEventCheerPlaceObject[] m_event_cheer_place { get; set; }
		[MessagePackMember(62)]
		public global::Comm.Core.Api.GenericObjects.Master.MEventSdTalk.MEventSdTalkObject[] m_event_sd_talk { get; set; }
		[MessagePackMember(63)]
		public global::Comm.Core.Api.GenericObjects.Master.MEventOutingSpot.MEventOutingSpotObject[] m_event_outing_spot { get; set; }
		/// <summary>
		/// m_blog rows carry two int? option ids that may be null per row.
		/// </summary>
		[MessagePackMember(64)]
		public global::Comm.Core.Api.GenericObjects.Master.MBlog.MBlogObject[] m_blog { get; set; }
		[MessagePackMember(65)]
		public global::Comm.Core.Api.GenericObjects.Master.MProgramOuting.MProgramOutingObject[] m_program_outing { get; set; }
		/// <summary>
		/// m_story_open is the last member at index 66. A table appended after it would take index
		/// 67, leaving every existing position unchanged.
		/// </summary>
		[MessagePackMember(66)]
		public global::Comm.Core.Api.GenericObjects.Master.MStoryOpen.MStoryOpenObject[] m_story_open { get; set; }
	}
}

#endregion MasterObject
