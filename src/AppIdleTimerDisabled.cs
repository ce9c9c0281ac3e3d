/*
 * On keeps the screen from sleeping; Off restores the system's sleep timeout.
 */
using UnityEngine;

/// <summary>
/// スクリーンセーバーのOFFON
/// </summary>
public class AppIdleTimerDisabled : MonoBehaviour 
{
	public static void On()
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}

	public static void Off()
	{
		Screen.sleepTimeout = SleepTimeout.SystemSetting;
	}
}
