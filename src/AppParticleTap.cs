using UnityEngine;

/// <summary>
/// タップエフェクト再生 (AppParticleTapManager がタッチ位置へ動かす)
/// </summary>
public class AppParticleTap : MonoBehaviour
{
	[SerializeField]
	private ParticleSystem m_particle;

	private bool m_isOn;

	/// <summary>
	/// アクティブ: 停止中なら再生し、エフェクトをタッチ位置へ置く
	/// </summary>
	/// <param name="pos">エフェクト再生場所(World)</param>
	public void On(Vector3 pos)
	{
		if(!m_isOn)
		{
			m_isOn = true;
			m_particle.Play();
		}
		gameObject.transform.position = new Vector3(pos.x, pos.y, 0);
	}

	/// <summary>
	/// 非アクティブ
	/// </summary>
	public void Off()
	{
		if(m_isOn)
		{
			m_isOn = false;
			m_particle.Stop();
		}
	}
}
