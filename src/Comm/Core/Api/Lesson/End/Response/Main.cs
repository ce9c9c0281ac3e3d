/*
 * Body of the lesson end reply: four reward groups of one shared type, then the boost exp, story
 * flag and save info.
 */
namespace Comm.Core.Api.Lesson.End.Response
{
	/// <summary>
	/// Lesson result: clear and mission rewards, event points and the updated save info.
	/// </summary>
	public class Main
	{
		public Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject lesson_clear { set; get; }
		public Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject lesson_mission_achievement { set; get; }
		public Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject lesson_mission_all_achievement { set; get; }
		public Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject event_point_achievement { set; get; }
		/// <summary>
		/// Nullable, so it stays null when no value is set, where the int flag below reads 0.
		/// </summary>
		public long? boost_event_player_exp { set; get; }
		public int rank_exp_story_open_flag { set; get; }
		public Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject item_save_info { set; get; }
	}
}
