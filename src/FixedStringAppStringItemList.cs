/// <summary>
/// Gives ten named texts fixed ids. It_TabR_04 is 6942, far past the other tab ids, which run from
/// 1834 to 1836.
/// </summary>
public class FixedStringAppStringItemList
{
	public enum ID
	{
		It_ManagerText = 1833,
		It_TabR_01 = 1834,
		It_TabR_02 = 1835,
		It_TabR_03 = 1836,
		It_Title01 = 2055,
		It_Title01_FlowText01 = 2056,
		It_Title01_FlowText02 = 2057,
		It_Title01_FlowText03 = 2058,
		It_BlankText01 = 2563,
		It_TabR_04 = 6942,
	}

	public const int STRING_COUNT = 10;
}
