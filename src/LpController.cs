using UnityEngine;

/// <summary>
/// ヘッダー内に存在するLPのコントローラー
/// </summary>
public class LpController : ControllerBase
{
	/// <summary>
	/// OnUpdate
	/// </summary>
	public void OnUpdate()
	{
		int time = AppUser.Lp_remainingTime;
		// Remaining time is in seconds: 125 gives 2 minutes 5 seconds.
		setTime(time / 60, time % 60);

		setGauge(AppUser.Lp, AppUser.LpMax);
	}
}
