/*
 * Holds the result of one lesson step, carried as the body of the lesson step reply. It reports
 * the gains in exp, points and tension, plus card and item drops. Each event a step can raise is a
 * flag int paired with an info object: etude, lesson story, special lesson story, outing,
 * performance and rank up. The rank_up and lesson_learning rewards reuse the shared
 * ItemEventInfoRoot type.
 */
namespace Comm.Core.Api.Lesson.Step.Response
{
	/// <summary>
	/// Result of one lesson step and the events it raises.
	/// </summary>
	public class Main
	{
		public int actorshigh_flag { set; get; }
		public int add_player_exp { set; get; }
		public int add_player_exp_actorshigh { set; get; }
		/// <summary>
		/// Unlike the other exp gains, this one is nullable, so a reply can leave it without a
		/// value.
		/// </summary>
		public int? add_player_exp_boost_card { set; get; }
		public int add_point { set; get; }
		public int add_point_actorshigh { set; get; }
		public int add_tension { set; get; }
		public int drop_card_count { set; get; }
		public int drop_card_flag { set; get; }
		public int drop_item_count { set; get; }
		public int drop_item_flag { set; get; }
		public Comm.Core.Api.Lesson.Step.Response.EtudeEventInfo.EtudeEventInfoObject etude_event_info { set; get; }
		public int etude_flag { set; get; }
		public string hash { set; get; }
		/// <summary>
		/// Holds one int per deck position, card_no_1 through card_no_5.
		/// </summary>
		public Comm.Core.Api.Lesson.Step.Response.Intimacy.IntimacyObject intimacy { set; get; }
		public Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject item_save_info { set; get; }
		public int learning { set; get; }
		public Comm.Core.Api.Lesson.Step.Response.LessonAdvEventInfo.LessonAdvEventInfoObject lesson_adv_event_info { set; get; }
		public int lesson_adv_flag { set; get; }
		public Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject lesson_learning { set; get; }
		public int loop_rank_up_flag { set; get; }
		public Comm.Core.Api.Lesson.Step.Response.Mission.MissionObject mission { set; get; }
		public int next_lesson_count { set; get; }
		public Comm.Core.Api.Lesson.Step.Response.OutingEventInfo.OutingEventInfoObject outing_event_info { set; get; }
		public int outing_flag { set; get; }
		public Comm.Core.Api.Lesson.Step.Response.PerformanceEventInfo.PerformanceEventInfoObject performance_event_info { set; get; }
		public int performance_flag { set; get; }
		public int player_exp { set; get; }
		public int position_no { set; get; }
		public Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject rank_up { set; get; }
		/// <summary>
		/// Holds four int open flags, for story, program, spot and friend.
		/// </summary>
		public Comm.Core.Api.Lesson.Step.Response.RankUpEventInfo.RankUpEventInfoObject rank_up_event_info { set; get; }
		public int rank_up_flag { set; get; }
		public int remaining_actorshigh { set; get; }
		public Comm.Core.Api.Lesson.Step.Response.SpecialLessonAdvEventInfo.SpecialLessonAdvEventInfoObject special_lesson_adv_event_info { set; get; }
		public int special_lesson_adv_flag { set; get; }
		public int tension { set; get; }
	}
}
