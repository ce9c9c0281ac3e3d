namespace Flux
{
	/// <summary>
	/// エモーションアイコンの種類（名前がアイコン情報のiconTypeと対応する）
	/// </summary>
	public enum FEmotionIconType
	{
	}
}
