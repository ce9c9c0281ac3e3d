/*
 * Gauge sprite drawn over a base sprite, with a colour container whose index follows the fill
 * amount or a chosen strength. Value is taken from the digits in the GameObject's name at Reset.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using PrideRia;

/// <summary>
/// カードゲージ
/// </summary>
public class CommonCardGauge : MonoAutoHierarchy
{
	public enum ColorStrength
	{
		Light,
		Deep
	}

	[SerializeField]
	private UISprite m_gauge;

	[SerializeField]
	private UISprite m_base;

	[SerializeField]
	private WidgetColorContainer m_widget;

	[SerializeField]
	private int m_value;

	protected override void Reset()
	{
		base.Reset();
		this.setHierarchy<UISprite>(out this.m_gauge, "Gauge", true);
		this.setHierarchy<UISprite>(out this.m_base, "Base", true);
		this.setHierarchy<WidgetColorContainer>(out this.m_widget);
		// Keeps only digits, so "Gauge12" gives 12 and "G1_2" also gives 12; a name with no digits
		// makes int.Parse throw.
		Regex regex = new Regex("[^0-9]");
		this.m_value = int.Parse(regex.Replace(base.gameObject.name, string.Empty));
	}

	public int Value
	{
		get
		{
			return this.m_value;
		}
	}

	/// <summary>
	/// Amounts at or below zero hide only the gauge and leave the base as it is. Positive amounts
	/// show both. Exactly 1 picks colour index 1, so 0.5 gives index 0.
	/// </summary>
	public void SetGauge(float fillAmount)
	{
		bool flag = 0f < fillAmount;
		this.SetGauge(flag);
		if (!flag)
		{
			return;
		}
		this.m_gauge.fillAmount = fillAmount;
		if (this.m_widget != null)
		{
			bool flag2 = fillAmount == 1f;
			this.m_widget.ApplyColorIndex = (flag2 ? 1 : 0);
		}
	}

	public void SetGauge(bool enable)
	{
		this.m_gauge.enabled = enable;
		if (enable)
		{
			this.SetBase(true);
		}
	}

	/// <summary>
	/// Light maps to index 0 and Deep to 1; unlike the float overload, m_widget is not null-checked
	/// here.
	/// </summary>
	public void SetGauge(bool enable, ColorStrength strength)
	{
		this.SetGauge(enable);
		if (enable)
		{
			this.m_widget.ApplyColorIndex = (int)strength;
		}
	}

	public void SetBase(bool enable)
	{
		this.m_base.enabled = enable;
	}
}
