/*
 * Voice counterpart of FCRISoundData without a target object: action, m_seId, volume defaulting to
 * 1, start time and fades.
 */
namespace Flux
{
	/// <summary>
	/// ボイスイベントのデータ
	/// </summary>
	[System.Serializable]
	public class FCRIVoiceData
	{
		public FCRISoundAction	m_action;
		public int				m_seId;
		public float			m_volume = 1.0f;
		public float			m_startTime;
		public bool				m_fadeIn;
		public float			m_fadeInTime;
		public bool				m_fadeOut;
		public float			m_fadeOutTime;
		public bool				m_finish;
	}
}
