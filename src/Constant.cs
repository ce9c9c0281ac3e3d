/// <summary>
/// 画面のリソースタグ
/// </summary>
public static class Constant
{
	public static class AppScene
	{
		/// <summary>
		/// Holds the same value as the outing scene's own TagName, so the two cannot differ.
		/// </summary>
		public const string OutingMain = AppSceneOutingMain.TagName;
	}
}
