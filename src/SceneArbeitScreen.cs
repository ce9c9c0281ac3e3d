/// <summary>
/// アルバイトTOP (AppSceneArbeitUnitSel.FromNext) へ渡す "sceneType"。
/// 読む側が特別扱いするのは AppSceneArbeit が渡す 82 だけで、それ以外はどの値も通常の表示になる
/// </summary>
public static class SceneArbeitScreen
{
	public enum ScreenType
	{
		GOTO_LIST = 0,	// value is a guess: the reader only tells 82 apart
	}
}
