/*
 * Builds a scrolling list of filter rows from a UIDialogFilterScroll.State, and reads and writes
 * their selected enum values. Init stores the tag and the prefab paths chosen by window size, then
 * creates one CommonFilterButtons row per state item with Link_Item and asks the table to
 * reposition. GetEnumList joins every row's enums in row order, and SetEnumList hands the same
 * list to every row.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

/// <summary>
/// ダイアログ：文字列スクロールf.
/// </summary>
public class UIDialogFilterScrollMain : MonoAutoHierarchy
{
	[SerializeField]
	private UITable m_table;
	[SerializeField]
	private Transform m_linkItem;
	
	/// <summary>
	/// Rows are kept in creation order, which fixes the order of the GetEnumList output.
	/// </summary>
	private List<CommonFilterButtons> m_itemList = new List<CommonFilterButtons>();
	
	/// <summary>
	/// Prefab paths for rows whose row length is 1 and 2 respectively; Init sets them.
	/// </summary>
	private string m_itemPath01;
	private string m_itemPath02;
	
	private UIDialogFilterScroll.State m_state;
	
	private string m_tagName;
	private bool m_inited;

	protected override void Reset()
	{
		base.Reset();
		setHierarchy(out m_table);
		setHierarchy(out m_linkItem, "Link_Item");
	}

	public UIDialogFilterScroll.State GetState
	{
		get
		{
			return m_state;
		}
	}

	
	/// <summary>
	/// Window size Large picks the L prefab pair; any other size falls back to the W prefabs.
	/// </summary>
	public void Init(UIDialog.Window size, UIDialogFilterScroll.State state, string tagName)
	{
		// The paths must be set before createItems, because createItem reads them.
		m_tagName = tagName;
		m_itemPath01 = (size == UIDialog.Window.Large) ? "Prefab/UI/Dialog/DialogContL_Filter_Item01.prefab" : "Prefab/UI/Dialog/DialogContW_Filter_Item01.prefab";
		m_itemPath02 = (size == UIDialog.Window.Large) ? "Prefab/UI/Dialog/DialogContL_Filter_Item02.prefab" : "Prefab/UI/Dialog/DialogContW_Filter_Item02.prefab";
		createItems(state);
		m_inited = true;
	}
	
	public List<Enum> GetEnumList()
	{
		var enumList = new List<Enum>();
		var length = m_itemList.Count;
		for (var i = 0; i < length; i++)
		{
			var item = m_itemList[i];
			enumList.AddRange(item.GetEnumList());
		}
		return enumList;
	}
	
	public void SetEnumList(List<Enum> list)
	{
		var length = m_itemList.Count;
		for (var i = 0; i < length; i++)
		{
			var item = m_itemList[i];
			item.SetEnumList(list);
		}
	}
	
	
	/// <summary>
	///　アイテムの作成.
	/// </summary>
	private void createItems(UIDialogFilterScroll.State state)
	{
		var data = state.GetItems;
		var length = data.Length;
		for (var i = 0; i < length; i++)
		{
			createItem(data[i]);
		}
		// NGUI's UITable lays out its children on a later update when repositionNow is set;
		// setting it after all rows are added positions them together.
		m_table.repositionNow = true;
	}
	
	
	/// <summary>
	/// アイテム作成.
	/// </summary>
	/// <param name="item">Item.</param>
	private void createItem(UIDialogFilterScroll.State.Item item)
	{
		var itemPath = string.Empty;
		// A row length of 2 uses the second prefab; 1 and any other value, such as 0 or 3, use the
		// first.
		switch (item.GetRowLength)
		{
			case 1:
				itemPath = m_itemPath01;
				break;
			case 2:
				itemPath = m_itemPath02;
				break;
			default:
				itemPath = m_itemPath01;
				break;
		}
		
		// Each row is created with Link_Item's GameObject and the stored tag name.
		var inst = AppUIManager.CreateInstance(itemPath, m_linkItem.gameObject,	m_tagName);
		var cmpItem = inst.GetComponent<CommonFilterButtons>();
		m_itemList.Add(cmpItem);
		initItem(item, cmpItem);
	}
	
	private void initItem(UIDialogFilterScroll.State.Item item_vData, CommonFilterButtons item)
	{
		var titleStr = item_vData.GetTitleString;
		item.SetTitle(titleStr);
		item.SetMultiPress(item_vData.IsMultiPress);
		item.SetDoublePress(item_vData.IsDoublePress);
		var buttons = item_vData.GetButtons;
		var length = buttons.Length;
		for (var i = 0; i < length; i++)
		{
			var data = buttons[i];
			// A null entry hides that slot and skips its setup, so slot i always matches button
			// index i. For example, buttons {A, null, B} leave slot 1 hidden and put B in slot 2.
			item.SetActive(i, data != null);
			if (data == null)
			{
				continue;
			}
			item.SetButtonLabel(i, data.GetButtonString);
			item.SetEnum(i, data.GetEnumType);
			// SetAllFlag is called only for buttons marked IsAll.
			if (data.IsAll)
			{
				item.SetAllFlag(i);
			}
		}
	}
}
