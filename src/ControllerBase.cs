/*
 * Base for the header's value gauges, used by the LP and SP controllers. setTime writes minutes
 * and seconds into four digit sprites. setGauge writes the numerator and denominator digits,
 * recolours the numerator when it exceeds the denominator, and fills the gauge, spilling any
 * excess into an overflow gauge. Digits are drawn by naming sprites "Num_Time_n" or "Num_Gauge_n".
 */
using UnityEngine;
using PrideRia;

/// <summary>
/// ヘッダー用のコントローラーの基本
/// </summary>
public class ControllerBase : MonoBehaviour
{
	/// <summary>
	/// ウィジェットカラーのインデックス
	/// 下限
	/// </summary>
	private const int OffColorIndex = 0;

	/// <summary>
	/// ウィジェットカラーのインデックス
	/// 上限
	/// </summary>
	private const int OnColorIndex = 1;

	[SerializeField]
	[Header("時間のテーブル")]
	protected UITable m_tableTime = null;

	[SerializeField]
	[Header("ゲージテーブル")]
	protected UITable m_tableValue = null;

	[SerializeField]
	[Header("ゲージスプライト(分子)")]
	protected UISprite[] m_valueNum = null;

	[SerializeField]
	[Header("ゲージスプライト(分母)")]
	protected UISprite[] m_valueDeno = null;

	[SerializeField]
	[Header("分子の色")]
	protected WidgetColorContainer[] m_color = null;

	[SerializeField]
	[Header("ゲージ")]
	protected UISprite m_gauge = null;

	[SerializeField]
	[Header("ゲージMax超え")]
	protected UISprite m_gaugeMax = null;

	[SerializeField]
	[Header("Maxオブジェクト")]
	protected GameObject m_maxGameObject = null;

	[SerializeField]
	[Header("Timeオブジェクト")]
	protected GameObject m_timeGameObject = null;

	[SerializeField]
	[Header("時間のスプライト")]
	protected UISprite[] m_time = new UISprite[4];


	/// <summary>
	/// 時間の記述
	/// </summary>
	protected void setTime(int minutes, int seconds)
	{
		// 秒
		setTimeSprite(m_time[0], seconds % 10); // 1
		// The slot order is seconds ones, seconds tens, minutes ones, minutes tens. For 754
		// seconds, the callers pass 12 and 34, giving the slots 4, 3, 2, 1. Minutes above 99 show
		// only their last two digits, so 125 shows as 25.
		setTimeSprite(m_time[1], seconds / 10 % 10); // 2
		
		// 分
		setTimeSprite(m_time[2], minutes % 10 / 1 % 10); // 3
		setTimeSprite(m_time[3], minutes % 100 / 10 % 10); // 4
		m_tableTime.Reposition();
	}
	
	/// <summary>
	/// ゲージの記述
	/// </summary>
	protected void setGauge(int num, int deno)
	{
		// With a zero denominator the method returns early, leaving the previous digits and gauge
		// untouched; this also avoids the division further down.
		if (deno == 0)
		{
			return;
		}

		// 分子の初期化
		alignment(num, m_valueNum);
		int numLen;
		if (num == 0)
		{
			numLen = 1;
		}
		else
		{
			// Zero counts as one digit. For 250, Log10 gives 2.39, so there are 3 digits. Digits
			// are written least significant first: index 0 gets 0, index 1 gets 5 and index 2 gets
			// 2. Each sprite array needs at least that many slots.
			numLen = (int)System.Math.Log10(num) + 1;
		}
		
		for (int i = 0; i < numLen; i++)
		{
			int spriteNum = (int)(num / (System.Math.Pow(10.0, (double)i))) % 10;
			setGaugeSprite(m_valueNum[i], spriteNum);
		}

		// 分母の初期化
		alignment(deno, m_valueDeno);
		int denoLen;
		if (deno == 0)
		{
			denoLen = 1;
		}
		else
		{
			denoLen = (int)System.Math.Log10(deno) + 1;
		}
		
		for (int i = 0; i < denoLen; i++)
		{
			int spriteNum = (int)(deno / (System.Math.Pow(10.0, (double)i))) % 10;
			setGaugeSprite(m_valueDeno[i], spriteNum);
		}
		
		for (int i = 0, max_i = m_color.Length; i < max_i; i++)
		{
			if(m_color[i] == null)
			{
				continue;
			}
			// Colour index 1 is used only when num is strictly greater than deno; a value equal to
			// its maximum keeps index 0.
			var colorIndex = num > deno ? OnColorIndex : OffColorIndex;
			m_color[i].ApplyColorIndex = colorIndex;
		}
		
		m_tableValue.Reposition();
		
		// ゲージ
		m_gauge.fillAmount = num / (float)deno;
		// This branch also covers num == deno. For num 120 and deno 100, the overflow gauge gets
		// 0.2; at exactly the maximum it gets 0. The time display is hidden in both cases.
		if (m_gauge.fillAmount >= 1f)
		{
			m_maxGameObject.SetActive(true);
			m_timeGameObject.SetActive(false);
			if (m_gaugeMax != null)
			{
				m_gaugeMax.gameObject.SetActive(true);
				m_gaugeMax.fillAmount = (num / (float) deno) - 1;
			}
		}
		else
		{
			m_maxGameObject.SetActive(false);
			m_timeGameObject.SetActive(true);
			if (m_gaugeMax != null)
			{
				m_gaugeMax.gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// オブジェクトの整列
	/// </summary>
	private void alignment(int num,UISprite[] numArray)
	{
		// Activates the first numLen sprites and hides the rest, so the table only lays out the
		// digits in use.
		if(numArray == null)
		{
			return;
		}

		int numLen;
		if (num == 0)
		{
			numLen = 1;
		}
		else
		{
			numLen = (int)System.Math.Log10(num) + 1;
		}

		for (int i = 0, max_i = numArray.Length; i < max_i; i++)
		{
			var gameObject = numArray[i].gameObject;
			var active = i < numLen;
			gameObject.SetActive(active);
		}
	}
	
	/// <summary>
	/// スプライトを時間用として記述
	/// </summary>
	protected void setTimeSprite(UISprite sprite, int num)
	{
		if (sprite != null)
		{
			sprite.spriteName = getSpriteName(num, "Time");
		}
	}
	
	/// <summary>
	/// スプライトをゲージ用として記述
	/// </summary>
	protected void setGaugeSprite(UISprite sprite, int num)
	{
		if (sprite == null)
		{
			return;
		}
		sprite.spriteName = getSpriteName(num, "Gauge");
		return;
	}
	
	/// <summary>
	/// スプライトの名前を作成し返還
	/// Num_~_number
	/// 
	/// type 
	/// ~ -> Time or Gauge
	/// 
	/// </summary>
	protected string getSpriteName(int num, string type)
	{
		// For example, 7 with type "Time" gives "Num_Time_7".
		return string.Format("Num_{0}_{1}", type, num);
	}
}
