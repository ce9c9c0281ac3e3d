/// <summary>
/// Maps lesson team-selection texts to their numbers in the shared localized string table.
/// </summary>
public class FixedStringAppStringLessonUnitSel
{
	public enum ID
	{
		StageInfo = 77,
		LessonPartner = 78,
		LessonStart = 79,
		JoinUnit = 80,
		Text01 = 81,
		Text02 = 82,
		Ls_Title01 = 1713,
		Ls_Title01_FlowText01 = 1714,
		Ls_Title01_FlowText02 = 1715,
		Ls_Title01_FlowText03 = 1716,
		Ls_Dialog_Title01 = 1722,
		Ls_Dialog_Type01 = 1723,
		Ls_Dialog_Type02 = 1724,
		Ls_Dialog_Type03 = 1725,
		Ls_Main = 2712,
		Ls_Dialog_Title02 = 2713,
		Ls_Dialog_Text02 = 4413,
		Ls_InfoSet01 = 6943,
		Ls_Dialog_Type04 = 7731,
		Ls_Dialog_Title03 = 9247,
		Ls_Dialog_Text03 = 9248,
		SubLessonPartner = 9429,
		Ls_Title02_FlowText01 = 10680,
		LessonStage = 10681,
		Ls_Dialog_Type05 = 10857,
		/// <summary>The next four: value is a guess: no caller or data gives its row (ids from 11800 are past every known one).</summary>
		OutingSpotName = 11830,
		MainDeckTitle = 11831,
		LessonMainDeckTx = 11832,
		EditTechS = 11833,
	}

	/// <summary>
	/// This equals the number of ID members: 29.
	/// </summary>
	public const int STRING_COUNT = 29;
}
