/*
 * Toggle button for sort direction. A click flips the shared order, shows SortBtn_Up when
 * ascending and SortBtn_Dw otherwise, then tells the list to re-sort.
 */
using System;
using UnityEngine;


[Serializable]
public class MenuVoiceMainListSortOrder
{
	[SerializeField]
	private CommonButton m_btn;
	
	private const string Discend = "SortBtn_Dw";
	private const string Ascend = "SortBtn_Up";
	
	private MenuVoiceDataListSort.Order	m_data;
	private Action						m_change;
	
	public void SetUp(
		MenuVoiceDataListSort.Order	data_,
		Action						change_)
	{
		m_data = data_;
		m_change = change_;
		
		this.setUp();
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
		if(!m_data.IsAscend())
		{
			m_btn.SetSprite(Discend);
		}
		else
		{
			m_btn.SetSprite(Ascend);
		}
	}
}
