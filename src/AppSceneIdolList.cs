/// <summary>
/// Only the "member" banner branch of AppSceneMypage.ParamSceneNext names this: its params 2 to 6 pass "startScene" and
/// "listType" for an idol list screen that this program does not have. The member scene the banner's screen id opens
/// (AppSceneMember) declares those keys but reads neither, so these values go nowhere; they are guesses, counted from 0.
/// </summary>
public static class AppSceneIdolList
{
	public enum StartScene { IdolListRecommend, IdolListFeeling, IdolListComing }

	public enum DialogListType { Rarity, Affection, Attribute }
}
