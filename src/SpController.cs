using UnityEngine;

/// <summary>
/// ヘッダー内に存在するSPのコントローラー
/// </summary>
public class SpController : ControllerBase
{
	/// <summary>
	/// SPの回復時間
	/// </summary>
	private float m_sp_next_recovery_time;

	/// <summary>
	/// OnUpdate
	/// </summary>
	public void OnUpdate()
	{
		int time = AppUser.Sp_remainingTime;
		setTime(time / 60, time % 60);

		setGauge(AppUser.Sp, AppUser.SpMax);
	}
}
