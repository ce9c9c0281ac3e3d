/*
 * Toggle button for the "have" filter. A click flips the shared flag, swaps the button sprite and
 * tells the list to re-sort. IsFilter is true when the data reports IsOnly.
 */
using System;
using UnityEngine;


[Serializable]
public class MenuVoiceMainListSortHave
{
	[SerializeField]
	private CommonButton m_btn;
	
	private enum Filter
	{
		Off,
		On
	}
	
	/// <summary>
	/// The Filter value fills {0}, e.g. On gives "Mn_BtnFilter_1" and Off gives "Mn_BtnFilter_0".
	/// </summary>
	private const string BtnName = "Mn_BtnFilter_{0}";
	
	private MenuVoiceDataListSort.Have	m_data;
	private Action						m_change;
	
	public void SetUp(
		MenuVoiceDataListSort.Have	data_,
		Action						change_)
	{
		m_data = data_;
		m_change = change_;
		
		this.setUp();
	}

	public bool IsFilter()
	{
		if(m_data == null) return false;

		return m_data.IsOnly();
	}
	
	private void setUp()
	{
		this.btn();
		this.sprite();
	}

	private void btn()
	{
		m_btn.SetDelegate(state_ =>
		{
			m_data.Change();
			
			this.sprite();
			
			m_change();
		});
	}

	private void sprite()
	{
		int type = Convert.ToInt32(Filter.Off);
		
		if(this.IsFilter())
		{
			type = Convert.ToInt32(Filter.On);
		}

		m_btn.SetSprite(string.Format(BtnName, type));
	}
}
