/// <summary>
/// Voice-screen text ids between 8165 and 8301; STRING_COUNT equals the seventeen members and not
/// the width of that range, because of the gaps.
/// </summary>
public class FixedStringAppStringVoice
{
	public const int STRING_COUNT = 17;

	public enum ID
	{
		Vo_Heading01 = 8165,
		Vo_Heading02 = 8166,
		Vo_MemberSpring = 8170,
		Vo_MemberSummer = 8171,
		Vo_MemberAutumn = 8172,
		Vo_MemberWinter = 8173,
		Vo_BlankText01 = 8225,
		Vo_Title01 = 8292,
		Vo_Title01_FlowText01 = 8293,
		Vo_Title01_FlowText02 = 8294,
		Vo_Title01_FlowText03 = 8295,
		Vo_Dialog_Title01 = 8296,
		Vo_Mypage_Season = 8297,
		Vo_Mypage_Bday = 8298,
		Vo_Dialog_Title02 = 8299,
		Vo_Dialog_Text01 = 8300,
		Vo_ToExchange = 8301
	}
}
