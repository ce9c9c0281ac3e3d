/*
 * Serializable narration settings: the narration id and its font size.
 */
namespace Flux
{
	/// <summary>
	/// ナレーションのデータ
	/// </summary>
	[System.Serializable]
	public class FNarrationData
	{
		public int	m_narrationId;
		public int	m_fontSize;
	}
}
