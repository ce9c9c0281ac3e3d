/*
 * Serializable label settings: label and text ids, font size, width and height.
 */
namespace Flux
{
	/// <summary>
	/// ラベル表示のデータ
	/// </summary>
	[System.Serializable]
	public class FShowLabelData
	{
		public int	m_labelId;
		public int	m_textId;
		public int	m_fontSize;
		public int	m_width;
		public int	m_height;
	}
}
