/*
 * Groups the master tables of the low-frequency info reply; sixteen are arrays of shared master
 * objects from GenericObjects.Master, and one, the emergency flag, is a single object.
 */
namespace Comm.Core.Api.Info.Low.Response.Master
{
	/// <summary>
	/// Master tables of the low-frequency info; a table the server leaves out stays null.
	/// </summary>
	public class MasterObject
	{
		/// <summary>
		/// Each array is named by the snake-case form of its element type, so m_product holds
		/// MProductObject entries and m_task_rookie holds MTaskRookieObject entries.
		/// </summary>
		public Comm.Core.Api.GenericObjects.Master.MProduct.MProductObject[] m_product { set; get; }
		public Comm.Core.Api.GenericObjects.Master.MChara.MCharaObject[] m_chara { set; get; }
		public Comm.Core.Api.GenericObjects.Master.MCharaProfile.MCharaProfileObject[] m_chara_profile { set; get; }
		public Comm.Core.Api.GenericObjects.Master.MSkillLink.MSkillLinkObject[] m_skill_link { set; get; }
		public Comm.Core.Api.GenericObjects.Master.MIllustAlbum.MIllustAlbumObject[] m_illust_album { set; get; }
		public Comm.Core.Api.GenericObjects.Master.MWorkspot.MWorkspotObject[] m_workspot { set; get; }
		public Comm.Core.Api.GenericObjects.Master.MItem.MItemObject[] m_item { set; get; }
		public Comm.Core.Api.GenericObjects.Master.MTitle.MTitleObject[] m_title { set; get; }
		public Comm.Core.Api.GenericObjects.Master.MMusic.MMusicObject[] m_music { set; get; }
		public Comm.Core.Api.GenericObjects.Master.MTaskRookie.MTaskRookieObject[] m_task_rookie { set; get; }
		public Comm.Core.Api.GenericObjects.Master.MPlayerRank.MPlayerRankObject[] m_player_rank { set; get; }
		public Comm.Core.Api.GenericObjects.Master.MStoryAct.MStoryActObject[] m_story_act { set; get; }
		public Comm.Core.Api.GenericObjects.Master.MStoryEpisode.MStoryEpisodeObject[] m_story_episode { set; get; }
		public Comm.Core.Api.GenericObjects.Master.MEtudeEmotion.MEtudeEmotionObject[] m_etude_emotion { set; get; }
		public Comm.Core.Api.GenericObjects.Master.MVoice.MVoiceObject[] m_voice { set; get; }
		public Comm.Core.Api.GenericObjects.Master.MVoicePackage.MVoicePackageObject[] m_voice_package { set; get; }
		/// <summary>
		/// Unlike every other table here, the emergency flag is a single object and not an array,
		/// so code reading it must neither iterate nor index it.
		/// </summary>
		public Comm.Core.Api.GenericObjects.Master.MEmergencyFlag.MEmergencyFlagObject m_emergency_flag { set; get; }
	}
}
