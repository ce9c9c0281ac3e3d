namespace Flux
{
	/// <summary>
	/// 吹き出しの種類（名前が吹き出し情報のmessageTypeと対応する）
	/// </summary>
	public enum FMessageType
	{
	}
}
