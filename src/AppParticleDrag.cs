using UnityEngine;

/// <summary>
/// ドラッグエフェクト再生
/// </summary>
public class AppParticleDrag : MonoBehaviour
{
	[SerializeField]
	private ParticleSystem m_particle;

	/// <summary>
	/// Starts at zero, so a first call exactly at x=0, y=0 counts as no movement and does not play.
	/// </summary>
	private Vector3 m_pos;
	private bool m_isOn;

 	/// <summary>
	/// アクティブ
	/// </summary>
	/// <param name="pos">エフェクト再生場所(World)</param>
	public void On(Vector3 pos)
	{
		// 移動していて停止中の場合再生
		if(m_pos.x != pos.x || m_pos.y != pos.y)
		{
			// Plays only from a stopped state, so repeated calls during a drag do not restart the
			// effect.
			if(m_particle.isStopped)
			{
				m_isOn = true;
				m_particle.Play();
			}
			
			// 移動
			gameObject.transform.position = new Vector3(pos.x, pos.y, 0);
		}

		// 記録
		m_pos = pos;
	}

	/// <summary>
	/// 非アクティブ
	/// </summary>
	public void Off()
	{
		// Stop follows only a Play from On, so Off on an idle effect does nothing.
		if(m_isOn)
		{
			m_isOn = false;
			m_particle.Stop();
		}
	}
}
