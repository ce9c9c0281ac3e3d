/// <summary>
/// 壁紙 (m_option_background) の定義
/// </summary>
public static class WpFunction
{
	/// <summary>
	/// 取得種別 (get_type)。AppSceneMenu と同じく 1 は常に選べる壁紙、2 はストーリーの節クリアで開放 (option_id1 が節ID)
	/// </summary>
	public enum GetType
	{
		StoryClear = 2,
	}
}
