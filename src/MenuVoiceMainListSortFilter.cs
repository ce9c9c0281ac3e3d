/*
 * Filter button for the voice list. It opens a dialog that returns a year and a type. A changed
 * choice is stored into the shared sort data, the label is switched between "All" and "Mix", and
 * the list is told to re-sort.
 */
using System;
using UnityEngine;


[Serializable]
public class MenuVoiceMainListSortFilter
{
	[SerializeField]
	private CommonButton	m_btn;

	private MenuVoiceDialogFilter			m_dialog;
	private MenuVoiceDataListSort.Filter	m_data;
	private Action							m_change;
	
	public void SetUp(
		MenuVoiceDataListSort.Filter	data_,
		Action							change_)
	{
		m_data = data_;
		m_change = change_;
		
		this.setUp();
	}

	public bool IsFilter()
	{
		if(m_data == null) return false;

		// Zero in both fields means no filter: year 0 with type 0 gives false, and year 0 with
		// type 3 gives true.
		return !(m_data.op_year == 0 && m_data.type == 0);
	}
	
	private void setUp()
	{
		this.dialog();
		this.btn();
		this.label();
	}

	private void dialog()
	{
		// The dialog is created once and reused, but it is rebound to the current data on every
		// SetUp.
		if(m_dialog == null)
		{
			m_dialog = new MenuVoiceDialogFilter();
		}

		m_dialog.SetUp(m_data, this.dialogEnd);
	}
	
	private void dialogEnd(
		int year_,
		int type_
		)
	{
		// An unchanged choice returns early, so the list is not rebuilt needlessly.
		if(m_data.op_year == year_ && m_data.type == type_) return;

		m_data.op_year = year_;
		m_data.type = type_;
		
		this.label();

		m_change();
	}

	private void btn()
	{
		m_btn.SetDelegate(state_ =>
		{
			m_dialog.In();
		});
	}

	private void label()
	{
		if(!this.IsFilter())
		{
			m_btn.SetLabel(SysString.GetCommon(FixedStringAppStringCmn.ID.All));
		}
		else
		{
			m_btn.SetLabel(SysString.GetCommon(FixedStringAppStringCmn.ID.Mix));
		}
	}
}
