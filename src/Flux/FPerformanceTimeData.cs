namespace Flux
{
	/// <summary>
	/// 演出時間のデータ
	/// </summary>
	[System.Serializable]
	public class FPerformanceTimeData
	{
		public float	LengthTime;	// 演出表示の長さ（秒）
	}
}
