/// <summary>
/// Gives thirty-five named texts fixed integer ids, mostly in runs from 1837 to 2106. STRING_COUNT
/// counts members, so it stays 35 whatever the gaps between ids.
/// </summary>
public class FixedStringAppStringHandover
{
	public enum ID
	{
		Ho_TabR_01 = 1837,
		Ho_TabR_02 = 1838,
		Ho_Heading01 = 1839,
		Ho_Btn_Google = 1840,
		Ho_Btn_Twitter = 1841,
		Ho_Text01 = 1842,
		Ho_Text02 = 1843,
		Ho_BackupGoogle = 1844,
		Ho_BackupTwitter = 1845,
		Ho_Btn_LinkCancel = 1846,
		Ho_Btn_Reissue = 1847,
		Ho_Btn_Mail = 1848,
		Ho_Text03 = 1849,
		Ho_Title01 = 2059,
		Ho_Title01_FlowText01 = 2060,
		Ho_Title01_FlowText02 = 2061,
		Ho_Title01_FlowText03 = 2062,
		Ho_Dialog_Title01 = 2063,
		Ho_Dialog_Title02 = 2064,
		Ho_Dialog_Title03 = 2065,
		Ho_Dialog_Text01 = 2066,
		Ho_Dialog_Title04 = 2067,
		Ho_Dialog_Text02 = 2068,
		Ho_Dialog_Title05 = 2069,
		Ho_Dialog_Title06 = 2094,
		Ho_Dialog_Text03 = 2095,
		Ho_Dialog_Title07 = 2096,
		Ho_Dialog_Text04 = 2097,
		Ho_Dialog_Title08 = 2098,
		Ho_Dialog_Text05 = 2099,
		Ho_Mail_Title01 = 2105,
		Ho_Mail_Text01 = 2106,
		/// <summary>
		/// The last three ids, 6327, 6329 and 6331, skip every other value. The values between
		/// them, 6328 and 6330, are Ec_Title01 and Dg_Adlib01 in other classes.
		/// </summary>
		Ho_Dialog_Text06 = 6327,
		Ho_Copy_Text01 = 6329,
		Ho_Dialog_Text07 = 6331,
	}

	public const int STRING_COUNT = 35;
}
