/// <summary>
/// 広場のダウンロードデータのスポット
/// </summary>
public enum OutingSpotType
{
	None,
	Common,
	SpotA,
	SpotB,
	SpotC,
	SpotD,
}
