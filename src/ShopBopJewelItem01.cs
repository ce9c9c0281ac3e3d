/*
 * Fills one row of the acquisition history with date, price and count labels.
 */
using System;
using UnityEngine;

public class ShopBopJewelItem01 : MonoBehaviour
{
	public void SetParam(string date, uint price, uint num)
	{
		this.SetDate(date);
		this.SetMoney(price);
		this.SetCount(num);
	}

	private void SetDate(string date)
	{
		// The server date string is parsed by SysRequest.StringToDate and shown in yyyy/MM/dd
		// form.
		DateTime dateTime = SysRequest.StringToDate(date);
		this.m_labelDate.text = dateTime.ToString("yyyy/MM/dd");
	}

	private void SetMoney(uint price)
	{
		this.m_labelMoney.text = Sys.GetFixedString(this.m_labelMoney, new object[]
		{
			price
		});
		// A price of 0 overwrites the formatted amount with the Sp_Log_Free shop string.
		if (price == 0u)
		{
			this.m_labelMoney.text = SysString.GetShop(FixedStringAppStringShop.ID.Sp_Log_Free);
		}
	}

	private void SetCount(uint num)
	{
		// The count goes through the label's own fixed-string format.
		this.m_labelCount.text = Sys.GetFixedString(this.m_labelCount, new object[]
		{
			num
		});
	}

	[SerializeField]
	[Header("取得日時ラベル")]
	private UILabel m_labelDate;

	[SerializeField]
	[Header("金額ラベル")]
	private UILabel m_labelMoney;

	[SerializeField]
	[Header("個数ラベル")]
	private UILabel m_labelCount;
}
