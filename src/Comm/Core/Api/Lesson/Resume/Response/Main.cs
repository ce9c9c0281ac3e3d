/*
 * Body of the lesson resume reply: the running lesson's counters, per-position intimacy, two story
 * episodes each with a flag, and save info.
 */
namespace Comm.Core.Api.Lesson.Resume.Response
{
	/// <summary>
	/// State of the running lesson, as a step leaves it.
	/// </summary>
	public class Main
	{
		public string hash { set; get; }
		public int tension { set; get; }
		public int learning { set; get; }
		public int next_lesson_count { set; get; }
		public int remaining_actorshigh { set; get; }
		public int drop_card_count { set; get; }
		public int drop_item_count { set; get; }
		/// <summary>
		/// One value per deck position, card_no_1 to card_no_5.
		/// </summary>
		public Comm.Core.Api.Lesson.Resume.Response.Intimacy.IntimacyObject intimacy { set; get; }
		/// <summary>
		/// Each flag pairs with the info object after it, which names program, lesson and episode.
		/// </summary>
		public int lesson_adv_flag { set; get; }
		public Comm.Core.Api.Lesson.Resume.Response.LessonAdvEventInfo.LessonAdvEventInfoObject lesson_adv_event_info { set; get; }
		public int special_lesson_adv_flag { set; get; }
		public Comm.Core.Api.Lesson.Resume.Response.SpecialLessonAdvEventInfo.SpecialLessonAdvEventInfoObject special_lesson_adv_event_info { set; get; }
		public Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject item_save_info { set; get; }
	}
}
