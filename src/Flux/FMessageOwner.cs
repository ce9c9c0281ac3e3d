namespace Flux
{
	/// <summary>
	/// 吹き出しを付ける先（Other以外はキャラクター配列の番号）
	/// </summary>
	public enum FMessageOwner
	{
		Other = -1,
	}
}
