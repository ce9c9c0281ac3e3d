/*
 * Switches a card sort/filter dialog between its sort page and its filter page, and forwards
 * queries to them. Setup must run first: it wires both tab delegates and sets up the child pages.
 * Reset then shows the sort page and loads the initial selection, the grey-out list and the filter
 * data. The change method keeps exactly one of the two pages active.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Serialization;

/// <summary>
/// ダイアログ：カード(Sort/Filter)Main画面.
/// </summary>
public class UIDialogCardSortFilterMain : MonoAutoHierarchy
{
	[SerializeField][FormerlySerializedAs("m_tabSort")]
	private CommonDialogTabButton m_tabSort;
	[SerializeField][FormerlySerializedAs("m_tabFilter")]
	private CommonDialogTabButton m_tabFilter;

	[SerializeField][FormerlySerializedAs("m_sortMain")]
	private UIDialogCardSortMain m_sortMain;
	[SerializeField][FormerlySerializedAs("m_filterMain")]
	private UIDialogCardFilterMain m_filterMain;

	protected override void Reset()
	{
		// The tab buttons are bound by the child names given here, and the two pages are bound by
		// type alone.
		setHierarchy(out m_tabSort, "Tab_Sort");
		setHierarchy(out m_tabFilter, "Tab_Filter");
		setHierarchy(out m_sortMain);
		setHierarchy(out m_filterMain);
	}

	public SortFilterCommon.SortType GetSortType()
	{
		return m_sortMain.GetSortType();
	}

	public SortFilterCommon.FilterData GetFilterData()
	{
		return m_filterMain.GetFilterData();
	}

	public void Setup()
	{
		// ソートタブ押下.
		m_tabSort.SetDelegate((state) =>
		{
			// Only a callback reporting State.Off switches the page; any other state is ignored.
			if (state == CommonDialogTabButton.State.Off)
			{
				onSort();
			}
		});
		// フィルタタブ押下.
		m_tabFilter.SetDelegate((state) =>
		{
			if (state == CommonDialogTabButton.State.Off)
			{
				onFilter();
			}
		});

		m_sortMain.Setup();
		m_filterMain.Setup();
	}

	public void Reset(SortFilterCommon.SortType selectButton, List<SortFilterCommon.SortType> greyedOutTypeList,
		SortFilterCommon.FilterData filterData)
	{
		// 最初はソート画面からスタート.
		onSort();

		m_sortMain.Reset(selectButton, greyedOutTypeList);
		m_filterMain.Reset(filterData);
	}


	/// <summary>
	/// ソートタブ押下.
	/// </summary>
	private void onSort()
	{
		change(true);
	}

	/// <summary>
	/// フィルタタブ押下.
	/// </summary>
	private void onFilter()
	{
		change(false);
	}

	/// <summary>
	/// When isSort is true, the sort page is shown and its tab highlighted; when false, the
	/// reverse. Both sides are always set, so only one page stays active.
	/// </summary>
	private void change(bool isSort)
	{
		m_tabSort.EnableTabColor(isSort);
		m_sortMain.gameObject.SetActive(isSort);
		m_tabFilter.EnableTabColor(!isSort);
		m_filterMain.gameObject.SetActive(!isSort);
	}
}
