/// <summary>
/// Gives sixteen named texts fixed, ascending integer ids from 5606 to 5906, and STRING_COUNT holds
/// that member count.
/// </summary>
public class FixedStringAppStringEtudeMain
{
	public enum ID
	{
		Etm_Skip = 5606,
		Etm_InfoSet01 = 5607,
		Etm_ChanceCutin01 = 5608,
		Etm_TotalPt = 5610,
		Etm_HavePt = 5611,
		Etm_Text01 = 5622,
		Etm_Text02 = 5623,
		Etm_Icon01 = 5624,
		Etm_Icon02 = 5625,
		Etm_Icon03 = 5626,
		Etm_Icon04 = 5627,
		Etm_First = 5674,
		Etm_After = 5675,
		Etm_Dialog_Title01 = 5727,
		Etm_LeadAdlibSkill = 5905,
		Etm_GuestAdlibSkill = 5906,
	}

	public const int STRING_COUNT = 16;
}
