/*
 * Gathers one player's state into a single object: four sections are single objects (u_status,
 * u_continue, u_mypage_announce, u_option), and the others are arrays of the User record types.
 * The class has no logic and no defaults. Every property reads null until set, so a section that
 * is missing comes back as null rather than an empty array, and code must check it before
 * iterating.
 */
namespace Comm.Core.Api.GenericObjects.Others.ItemSaveInfo
{
    public class ItemSaveInfoObject
    {
		public ItemSaveInfoObject(){}
		public Comm.Core.Api.GenericObjects.User.UStatus.UStatusObject u_status { get; set; }
		public Comm.Core.Api.GenericObjects.User.UStoryEpisode.UStoryEpisodeObject[] u_story_episode { get; set; }
		public Comm.Core.Api.GenericObjects.User.UStoryBackstageEpisode.UStoryBackstageEpisodeObject[] u_story_backstage_episode { get; set; }
		public Comm.Core.Api.GenericObjects.User.UStoryCrossBackstage.UStoryCrossBackstageObject[] u_story_cross_backstage { get; set; }
		public Comm.Core.Api.GenericObjects.User.UStoryProgramLessonEpisode.UStoryProgramLessonEpisodeObject[] u_story_program_lesson_episode { get; set; }
		public Comm.Core.Api.GenericObjects.User.UChara.UCharaObject[] u_chara { get; set; }
		/// <summary>
		/// u_card rows are keyed by a long card_no and u_card_intimacy rows by bloom_group_id, so
		/// the two arrays share no key field.
		/// </summary>
		public Comm.Core.Api.GenericObjects.User.UCard.UCardObject[] u_card { get; set; }
		public Comm.Core.Api.GenericObjects.User.UCardIntimacy.UCardIntimacyObject[] u_card_intimacy { get; set; }
		/// <summary>
		/// u_card_album rows hold card_id, get_type and new_flag, separate from the owned cards in
		/// u_card.
		/// </summary>
		public Comm.Core.Api.GenericObjects.User.UCardAlbum.UCardAlbumObject[] u_card_album { get; set; }
		/// <summary>
		/// u_continue is a single wrapper whose continue_main holds only nullable ints, so an unset
		/// continue state gives null at two levels.
		/// </summary>
		public Comm.Core.Api.GenericObjects.User.UContinue.UContinueObject u_continue { get; set; }
		public Comm.Core.Api.GenericObjects.User.UProgram.UProgramObject[] u_program { get; set; }
		public Comm.Core.Api.GenericObjects.User.UProgramLesson.UProgramLessonObject[] u_program_lesson { get; set; }
		public Comm.Core.Api.GenericObjects.User.UProgramPerformance.UProgramPerformanceObject[] u_program_performance { get; set; }
		public Comm.Core.Api.GenericObjects.User.UWorkspot.UWorkspotObject[] u_workspot { get; set; }
		public Comm.Core.Api.GenericObjects.User.UTaskRookie.UTaskRookieObject[] u_task_rookie { get; set; }
		public Comm.Core.Api.GenericObjects.User.UTaskDaily.UTaskDailyObject[] u_task_daily { get; set; }
		public Comm.Core.Api.GenericObjects.User.UTaskWeekly.UTaskWeeklyObject[] u_task_weekly { get; set; }
		public Comm.Core.Api.GenericObjects.User.UTaskLimited.UTaskLimitedObject[] u_task_limited { get; set; }
		public Comm.Core.Api.GenericObjects.User.UItem.UItemObject[] u_item { get; set; }
		public Comm.Core.Api.GenericObjects.User.UTitle.UTitleObject[] u_title { get; set; }
		public Comm.Core.Api.GenericObjects.User.UMusic.UMusicObject[] u_music { get; set; }
		public Comm.Core.Api.GenericObjects.User.UMypageAnnounce.UMypageAnnounceObject u_mypage_announce { get; set; }
		public Comm.Core.Api.GenericObjects.User.UEvent.UEventObject[] u_event { get; set; }
		public Comm.Core.Api.GenericObjects.User.UStoryEventEpisode.UStoryEventEpisodeObject[] u_story_event_episode { get; set; }
		public Comm.Core.Api.GenericObjects.User.UProgramEtude.UProgramEtudeObject[] u_program_etude { get; set; }
		public Comm.Core.Api.GenericObjects.User.UEventKameponSheet.UEventKameponSheetObject[] u_event_kamepon_sheet { get; set; }
		public Comm.Core.Api.GenericObjects.User.UProductBonus.UProductBonusObject[] u_product_bonus { get; set; }
		public Comm.Core.Api.GenericObjects.User.UProduct.UProductObject[] u_product { get; set; }
		public Comm.Core.Api.GenericObjects.User.UExchange.UExchangeObject[] u_exchange { get; set; }
		public Comm.Core.Api.GenericObjects.User.UOption.UOptionObject u_option { get; set; }
		/// <summary>
		/// u_card_material pairs a card_id with a num count.
		/// </summary>
		public Comm.Core.Api.GenericObjects.User.UCardMaterial.UCardMaterialObject[] u_card_material { get; set; }
		public Comm.Core.Api.GenericObjects.User.UEventKamepon.UEventKameponObject[] u_event_kamepon { get; set; }
		/// <summary>
		/// u_cheer_point holds a long cheer_point for each event_id.
		/// </summary>
		public Comm.Core.Api.GenericObjects.User.UCheerPoint.UCheerPointObject[] u_cheer_point { get; set; }
		public Comm.Core.Api.GenericObjects.User.UEventCheerPlace.UEventCheerPlaceObject[] u_event_cheer_place { get; set; }
		public Comm.Core.Api.GenericObjects.User.UVoice.UVoiceObject[] u_voice { get; set; }
		public Comm.Core.Api.GenericObjects.User.UEventTrainingCard.UEventTrainingCardObject[] u_event_training_card { get; set; }
		public Comm.Core.Api.GenericObjects.User.UEventOutingSpot.UEventOutingSpotObject[] u_event_outing_spot { get; set; }
		public Comm.Core.Api.GenericObjects.User.UScoutExtend.UScoutExtendObject[] u_scout_extend { get; set; }
		public Comm.Core.Api.GenericObjects.User.UProgramOuting.UProgramOutingObject[] u_program_outing { get; set; }
		public Comm.Core.Api.GenericObjects.User.UStoryCampBackstage.UStoryCampBackstageObject[] u_story_camp_backstage { get; set; }
    }
}
