/*
 * Fills one row of the usage history with date, reason and count; how the reason text is built
 * depends on whether an option name id is present.
 */
using System;
using UnityEngine;

public class ShopBopJewelItem02 : MonoBehaviour
{
	public void SetParam(string date, int consume_message_id, int? option_name_id, uint num)
	{
		this.SetDate(date);
		// Both branches pass the same nullable value on: null selects the plain message and a
		// value selects the formatted one.
		if (option_name_id == null)
		{
			this.SetUseReason(consume_message_id, null);
		}
		else
		{
			this.SetUseReason(consume_message_id, new int?(option_name_id.Value));
		}
		this.SetCount(num);
	}

	private void SetDate(string date)
	{
		DateTime dateTime = SysRequest.StringToDate(date);
		this.m_labelDate.text = dateTime.ToString("yyyy/MM/dd");
	}

	/// <summary>
	/// Without an option id, consume_message_id selects a Shop string directly. With one,
	/// consume_message_id is looked up among the D_Scout strings instead, and the result is
	/// inserted as {0} into the Shop string selected by option_name_id.
	/// </summary>
	private void SetUseReason(int consume_message_id, int? option_name_id)
	{
		if (option_name_id == null)
		{
			this.m_labelUseReason.text = SysString.GetShop(consume_message_id);
		}
		else
		{
			string d_Scout = SysString.GetD_Scout(consume_message_id);
			this.m_labelUseReason.text = string.Format(SysString.GetShop(option_name_id.Value), d_Scout);
		}
	}

	private void SetCount(uint num)
	{
		this.m_labelCount.text = Sys.GetFixedString(this.m_labelCount, new object[]
		{
			num
		});
	}

	[SerializeField]
	[Header("利用日時ラベル")]
	private UILabel m_labelDate;

	[SerializeField]
	[Header("利用理由ラベル")]
	private UILabel m_labelUseReason;

	[SerializeField]
	[Header("個数ラベル")]
	private UILabel m_labelCount;
}
