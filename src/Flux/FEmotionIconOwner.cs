namespace Flux
{
	/// <summary>
	/// エモーションアイコンを付ける先（Other以外はキャラクター配列の番号）
	/// </summary>
	public enum FEmotionIconOwner
	{
		Other = -1,
	}
}
