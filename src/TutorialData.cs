// Most callers name TutorialSubDef and TutorialMainDef on their own, two through aliases of these nested types.
global using static TutorialData;

/// <summary>
/// チュートリアルの定義。サブは画面ごと、メインは進行ID(main_tutorial_id)ごと
/// </summary>
public class TutorialData
{
	public class TutorialSubDef
	{
		/// <summary>
		/// The value is the screen's bit in the user's scene_tutorial_id and its guide's id in
		/// TutorialSubInfo. The order is a guess: no caller or data gives it.
		/// </summary>
		public enum ScreenType
		{
			Acting_Top,
			Acting_Week,
			MyPage,
			Member_Top,
			Training,
			Practice,
			Evolution,
			Arbeit,
			Show_UnitSel,
			Title,
			Jukebox,
			DataBackup,
			Challenge,
			Rookie,
			Event_Top,
			EventEtude_Top,
			EventCamp_Top,
			YellEvent_01,
			YellEvent_02,
			StoryCampaign,
			OutingEvent,
			GrowEvent,
			OhineriChance,
			/// <summary>These two run on the client only (SysRequestTutorial.SetSub).</summary>
			Main_Tutorial_Acting_TOP,
			Main_Tutorial_MyPage,
		}
	}

	/// <summary>
	/// Main tutorial steps as main_tutorial_id counts them, from StoryEngine's steps: 2 the first
	/// story, 3 to 5 and 8 to 10 the story episodes read from the list, 6 and 7 the scout screen,
	/// 10 leading to acting. The numbers past 10 are guesses, except TutorialStage's 19.
	/// </summary>
	public class TutorialMainDef
	{
		/// <summary>
		/// Step ids, which are also the navi ids of TutorialMainInfo. Review_* and Outing_Lesson_1
		/// are navis outside the step count.
		/// </summary>
		public enum ID
		{
			Story_Episode_2 = 3,
			Story_Episode_3 = 4,
			Scout_Navi = 6,
			Scout_Navi_Before = 7,
			Story_Episode_5 = 8,
			Story_Episode_6 = 9,
			Acting_Navi_Before = 11,
			LessonMain = 13,
			Acting_Navi_After = 14,
			Acting_Navi_Growth = 15,
			ArbeitMain_Navi = 16,
			Mypage_Navi_1 = 17,
			Review_Acting_1 = 101,
			Review_Acting_2 = 102,
			Review_Acting_3 = 103,
			Review_Acting_4 = 104,
			Review_Arbeit_1 = 105,
			Review_Mypage_1 = 106,
			Outing_Lesson_1 = 107,
		}

		/// <summary>
		/// The steps at which the story list points at the next episode (AppSceneStory gives them
		/// episodes 2 to 7).
		/// </summary>
		public enum TutorialID
		{
			Step2_4thLive = 3,
			STEP2_Event = 4,
			Step3_Final = 5,
			STEP3_CAMP = 8,
			STEP3_ENSEMBLE = 9,
			STEP3_END = 10,
		}

		/// <summary>
		/// The scout screen's steps. Skipping the stories there goes to acting, at last.
		/// </summary>
		public enum TutorialId
		{
			TutorialId1 = 6,
			TutorialId1_1 = 7,
			TutorialId2 = 8,
			last = 11,
		}

		/// <summary>
		/// Index into TutorialMainInfo's cursor list. The order is a guess: no caller or data gives
		/// it.
		/// </summary>
		public enum CursorType
		{
			ActingActList,
			ActingDigestPrep,
			ActingLessonList,
			ActingLessonPrep,
			ActingShowPrep,
			Arbeit,
			ArbeitMember,
			ArbeitStart,
			FooterActing,
			FooterArbeit,
			LessonStart,
			OutingLesson,
			Scout,
			StoryList,
		}
	}
}
