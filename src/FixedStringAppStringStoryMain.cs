/// <summary>
/// Maps story-screen text keys to integer string ids; STRING_COUNT equals the sixteen members, and
/// the ids are scattered rather than consecutive.
/// </summary>
public class FixedStringAppStringStoryMain
{
	public const int STRING_COUNT = 16;

	public enum ID
	{
		Stm_Menu = 85,
		Stm_Back = 86,
		Stm_Skip = 87,
		Stm_Auto = 88,
		Stm_Hide = 89,
		Stm_Auto2 = 90,
		Stm_Log = 91,
		Stm_Dialog_Title01 = 1253,
		Stm_Dialog_Text01 = 1254,
		Arm_Title01_FlowText03 = 1405,
		Stm_Dilog_Title02 = 3523,
		Stm_AlreadyRead = 6486,
		Stm_AlreadyRead2 = 6715,
		Stm_NumGood = 10627,
		Stm_Dialog_Title02 = 11369,
		Stm_Dialog_Text02 = 11370
	}
}
