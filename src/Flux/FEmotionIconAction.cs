namespace Flux
{
	/// <summary>
	/// エモーションアイコンの動作
	/// </summary>
	public enum FEmotionIconAction
	{
		Play,
	}
}
