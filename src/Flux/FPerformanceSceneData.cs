namespace Flux
{
	/// <summary>
	/// 演出中のシーン切り替えのデータ
	/// </summary>
	[System.Serializable]
	public class FPerformanceSceneData
	{
		public int	m_sceneId;
	}
}
