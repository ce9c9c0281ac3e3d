/*
 * Sort and filter dialog. Additional sets up its UIDialogCardSortFilterMain. In opens the window,
 * then resets the main to the given selection, greyed-out types and filter. The getters read the
 * chosen sort and filter back.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIDialogCardSort : UIDialog
{
	UIDialogCardSortFilterMain m_main;

	/// <summary>
	/// インスペクタから追加されたコンポーネントたち
	/// </summary>
	public void Additional()
	{
		m_main	= this.ui.GetComponent<UIDialogCardSortFilterMain>();
		m_main.Setup();
	}

  public void In( SortFilterCommon.SortType selectButton, List< SortFilterCommon.SortType > greyedOutTypeList, SortFilterCommon.FilterData filterData, GameObjectDelegate finishDel = null )
  {
    base.In( finishDel );

		m_main.Reset( selectButton, greyedOutTypeList, filterData );
	}

	public SortFilterCommon.SortType GetSortType()
	{
		return m_main.GetSortType();
	}

	public SortFilterCommon.FilterData GetFilterData()
	{
		return m_main.GetFilterData();
	}
}
