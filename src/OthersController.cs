/*
 * Shows an integer counter as digit sprites, with up to two comma sprites. Reset finds the child
 * sprites and binds them. OnUpdate reads a value from SysUser chosen by m_type; for tickets, the
 * kind is chosen by ChangeTicket. SetNumber hides unused digits, sets the commas, names the digit
 * sprites and relays out the table. The Rank type has no OnUpdate case, so its value comes only
 * from direct SetNumber calls.
 */
using System;
using UnityEngine;

/// <summary>
/// ヘッダー内に存在する、
///	ジュエル、コイン、チケット、ランクの
/// コントローラーのスクリプト
/// </summary>
public class OthersController : MonoAutoHierarchy
{
	[SerializeField]
	protected UITable m_table = null;		// 数字とコンマの親

	[SerializeField]
	protected UISprite[] m_number = null;	// 数字

	[SerializeField]
	protected UISprite[] m_comma = null;	// コンマ

	[SerializeField]
	protected OthersType m_type;			// 種類

	public enum OthersType
	{
		Jewel,		// ジュエル
		Coin,		// コイン
		Ticket,		// チケット
		Rank,		// ランク
		Tension,	// テンション
		ScoutLetter,
		ScoutLetterS,
	}

	[SerializeField]
	protected UISprite m_ticket = null;	// チケットのスプライト

	[SerializeField]
	protected GameObject m_unit = null;	// ユニット

	/// <summary>
	/// チケットのスプライト名
	/// </summary>
	private const string TicketName = "IconTicket0{0}";

	private CommonHeaderManager.TicketType m_ticketType = CommonHeaderManager.TicketType.Normal;

	/// <summary>
	/// Counting and binding are separate passes. Each array's length is the number of child sprites
	/// whose names contain the prefix, and element i is bound by the name prefix plus i+1.
	/// </summary>
	protected override void Reset()
	{
		base.Reset();
		this.setHierarchy(out m_table);
		var count = 0;
		Func<UISprite, bool> setSprite = (sprite) =>
		{
			if (sprite.gameObject.name.Contains("Num_"))
			{
				count++;
			}
			return true;
		};
		CommonExtensions.SetComponentsInChildren(gameObject, true, setSprite);
		m_number = new UISprite[count];
		for (var i = 0; i < count; i++)
		{
			// Index 0 is bound to Num_1, which SetNumber fills with the ones digit.
			this.setHierarchy(out m_number[i], ("Num_" + (i + 1)));
		}

		// The counter is reset so the comma pass counts from zero.
		count = 0;
		setSprite = (sprite) =>
		{
			if (sprite.gameObject.name.Contains("Comma_"))
			{
				count++;
			}
			return true;
		};
		CommonExtensions.SetComponentsInChildren(gameObject, true, setSprite);
		m_comma = new UISprite[count];
		for (var i = 0; i < count; i++)
		{
			this.setHierarchy(out m_comma[i], ("Comma_" + (i + 1)));
		}
	}

	void Start()
	{
		// The unit object is optional. When it is set, it is switched on at start.
		if (m_unit == null)
		{
			return;
		}

		m_unit.SetActive(true);
	}

	/// <summary>
	/// OnUpdate
	/// </summary>
	public void OnUpdate()
	{
	    // Rank has no case here, so OnUpdate leaves a rank counter unchanged.
	    switch (m_type)
	    {
		    case OthersType.Jewel:
				if (SysUser.Instance != null && SysUser.Instance.u_status != null)
				{
					SetNumber(SysUser.DiamondCount);
				}
				break;
	        case OthersType.Coin:
				if (SysUser.Instance != null && SysUser.Instance.u_status != null)
				{
					SetNumber(SysUser.Instance.u_status.coin);
				}
				break;
	        // Reads the count for the ticket kind last passed to ChangeTicket, which is Normal by
	        // default.
	        case OthersType.Ticket:
				switch (m_ticketType)
				{
					case CommonHeaderManager.TicketType.Normal:
						SetNumber(SysUser.TicketCount);
						break;
					case CommonHeaderManager.TicketType.Spring:
						SetNumber(SysUser.TicketSpringCount);
						break;
					case CommonHeaderManager.TicketType.Summer:
						SetNumber(SysUser.TicketSummerCount);
						break;
					case CommonHeaderManager.TicketType.Autumn:
						SetNumber(SysUser.TicketAutumnCount);
						break;
					case CommonHeaderManager.TicketType.Winter:
						SetNumber(SysUser.TicketWinterCount);
						break;
				}
	            break;
			case OthersType.Tension:
				if (SysUser.Instance != null && SysUser.Instance.u_status != null)
				{
					SetNumber(SysUser.Instance.u_status.tension);
				}
				break;
			case OthersType.ScoutLetter:
				if (SysUser.Instance != null && SysUser.Instance.u_status != null)
				{
					SetNumber(SysUser.ScoutLetterCount);
				}
				break;
			case OthersType.ScoutLetterS:
				if (SysUser.Instance != null && SysUser.Instance.u_status != null)
				{
					SetNumber(SysUser.ScoutLetterS_Count);
				}
				break;
	    }
	}

	/// <summary>
	/// 表示する数値を記述する
	/// </summary>
	public void SetNumber(int num)
	{
		// 初期化
		alignment(num, m_number);
		// For 1234567 there are 7 digits, written ones first into indexes 0 to 6, and both commas
		// are shown. For 12345, only the first comma is shown.
		setComma(num, m_comma);
		int numLen;
		if (num == 0)
		{
			numLen = 1;
		}
		else
		{	
			numLen = (int)System.Math.Log10(num) + 1;
		}
		
		for (int i = 0; i < numLen; i++)
		{
			int spriteNum = (int)(num / (System.Math.Pow(10.0, (double)i))) % 10;
			string spriteName = getSpriteName(spriteNum);
			m_number[i].spriteName = spriteName;
		}

		// Repositions now, and also flags another reposition for the table's next update.
		m_table.Reposition();
		m_table.enabled = true;
		m_table.repositionNow = true;
	}

	/// <summary>
	/// チケットを切り替える
	/// </summary>
	public void ChangeTicket(CommonHeaderManager.TicketType type)
	{
		m_ticketType = type;
		OnUpdate();
		// The type is stored before OnUpdate so the count shown matches the icon. The icon name
		// comes from the enum's integer value; a value of 2 gives "IconTicket02".
		m_ticket.spriteName = string.Format(TicketName, (int)type);
	}

	/// <summary>
	/// オブジェクトの整列
	/// </summary>
	private void alignment(int num, UISprite[] numArray)
	{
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
	/// コンマの表示非表示
	/// </summary>
	private void setComma(int num, UISprite[] commaArray)
	{
		if (commaArray == null)
		{
			return;
		}

		var commaArrayLength = commaArray.Length;
		if (commaArrayLength == 0)
		{
			return;
		}

		// Below 1000, both commas are hidden. From 1000 to 999999, only the first is shown. From
		// 1000000 up, both are shown. With a single comma sprite, only that one is touched.
		if (num < 1000)
		{
			// 1つ目設定
			commaArray[0].gameObject.SetActive(false);
			if (commaArrayLength == 1)
			{
				return;
			}
			// 2つ目設定
			commaArray[1].gameObject.SetActive(false);
		}
		else if (num < 1000000)
		{
			// 1つ目設定
			commaArray[0].gameObject.SetActive(true);
			if (commaArrayLength == 1)
			{
				return;
			}
			// 2つ目設定
			commaArray[1].gameObject.SetActive(false);
		}
		else
		{
			// 1つ目設定
			commaArray[0].gameObject.SetActive(true);
			if (commaArrayLength == 1)
			{
				return;
			}
			// 2つ目設定
			commaArray[1].gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// スプライトの名前
	/// </summary>
	private string getSpriteName(int num)
	{
		// Rank counters use their own digit sprite set; every other type uses the gauge digits.
		if (m_type == OthersType.Rank)
		{
			return string.Format("Num_Rank_{0}", num);
		}
		return string.Format("Num_Gauge_{0}", num);
	}
}
