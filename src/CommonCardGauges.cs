/*
 * Drives a row of CommonCardGauge children as one segmented meter, each gauge placed by its Value.
 * Intimacy and training totals are scaled into a fill amount for each segment. A partial training
 * step fills one segment. Bloom counts choose which segments show and how strong their colour is.
 * The gauge array is gathered from the hierarchy on Reset, and every setter walks the whole array.
 */
using UnityEngine;

public class CommonCardGauges : MonoAutoHierarchy
{
	[SerializeField]
	private CommonCardGauge[] m_gauges;

	protected override void Reset()
	{
		base.Reset();
		setHierarchyArray<CommonCardGauge>(out m_gauges);
	}

	public void SetIntimacy(int intimacy, int intimacy_max)
	{
		Set(intimacy, intimacy_max, 100f);
	}

	public void SetTraining(int training)
	{
		Set(training, 3, 1f);
	}

	public void SetTraining(int fullIndex, float fillAmount)
	{
		int i = 0;
		for (int num = m_gauges.Length; i < num; i++)
		{
			CommonCardGauge commonCardGauge = m_gauges[i];
			// Gauges at or below fullIndex are full, the next one takes fillAmount, and the rest
			// are empty. For example, fullIndex 1 with 0.4 gives gauge 1 full, gauge 2 at 0.4 and
			// gauge 3 empty.
			if (fullIndex >= commonCardGauge.Value)
			{
				commonCardGauge.SetGauge(1f);
			}
			else if (fullIndex + 1 == commonCardGauge.Value)
			{
				commonCardGauge.SetGauge(fillAmount);
			}
			else
			{
				commonCardGauge.SetGauge(0f);
			}
		}
	}

	public void Set(int value, int value_max, float scale)
	{
		// Example Set(250, 300, 100): num is 2.5 and num2 is 3. Gauges 1 and 2 clamp to 1, gauge 3
		// gets 0.5, and gauge 4 clamps to 0 and loses its base because 4 > 3.
		float num = (float)value / scale;
		int num2 = value_max / (int)scale;
		int i = 0;
		for (int num3 = m_gauges.Length; i < num3; i++)
		{
			CommonCardGauge commonCardGauge = m_gauges[i];
			bool b = commonCardGauge.Value <= num2;
			commonCardGauge.SetBase(b);
			float num4 = num - (float)(commonCardGauge.Value - 1);
			if (num4 > 1f)
			{
				num4 = 1f;
			}
			if (num4 < 0f)
			{
				num4 = 0f;
			}
			commonCardGauge.SetGauge(num4);
		}
	}

	public void SetBloom(int deepNum, int bloom_group_id, bool isMyCard = true)
	{
		int num = 0;
		// The bloom count is read only for the player's own cards and only while the manager
		// exists. Otherwise it stays 0, so only values up to deepNum are shown.
		if (MonoSingleton<CardBloomManager>.Instance != null && isMyCard)
		{
			num = MonoSingleton<CardBloomManager>.Instance.GetBloomNum(bloom_group_id);
		}
		int i = 0;
		for (int num2 = m_gauges.Length; i < num2; i++)
		{
			CommonCardGauge commonCardGauge = m_gauges[i];
			int value = commonCardGauge.Value;
			// A gauge is hidden only when its Value exceeds both the bloom count and deepNum. For
			// example, with bloom count 3 and deepNum 1, gauge 1 is deep, gauges 2–3 are light and
			// gauge 4 is hidden.
			if (value > num && value > deepNum)
			{
				commonCardGauge.SetGauge(false);
				continue;
			}
			CommonCardGauge.ColorStrength type = CommonCardGauge.ColorStrength.Light;
			if (value == deepNum || deepNum >= num)
			{
				type = CommonCardGauge.ColorStrength.Deep;
			}
			commonCardGauge.SetGauge(true, type);
		}
	}
}
