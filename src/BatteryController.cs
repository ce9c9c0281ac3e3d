/*
 * Refreshes the battery icon and clock each time OnUpdate runs. PluginManager's battery state and
 * percent pick a sprite index, and the hour and minute of AppUser.Date go to the two-argument
 * setTime overload.
 */
using System;
using UnityEngine;

public class BatteryController : ControllerBase
{
	private const string BatteryName = "Battery01_{0}";
	
	[SerializeField]
	protected UISprite m_spriteBatteryChg;
	
	[SerializeField]
	protected UISprite m_spriteBattery;

	public void OnUpdate()
	{
		this.setBattery();
		this.setTime();

	}

	private void setTime()
	{
		DateTime date = AppUser.Date;
		int hour = date.Hour;
		int minute = date.Minute;
		this.setTime(hour, minute);
	}

	private void setBattery()
	{
		int num = 0;
		int num2 = PluginManager.BatteryState();
		int num3 = PluginManager.BatteryPercent();
		// State 1 shows m_spriteBatteryChg and forces index 3. Otherwise the percent picks the
		// index: 5 or less gives 0, up to 30 gives 1, up to 60 gives 2, up to 100 gives 3. For
		// example, 45 gives index 2 and the sprite Battery01_2.
		if (num2 == 1)
		{
			this.m_spriteBatteryChg.gameObject.SetActive(true);
			num = 3;
		}
		else
		{
			this.m_spriteBatteryChg.gameObject.SetActive(false);
			if (num3 <= 5)
			{
				num = 0;
			}
			else if (num3 <= 30)
			{
				num = 1;
			}
			else if (num3 <= 60)
			{
				num = 2;
			}
			else if (num3 <= 100)
			{
				num = 3;
			}
		}
		this.m_spriteBattery.spriteName = string.Format("Battery01_{0}", num);
	}
}
