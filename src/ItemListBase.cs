/*
 * Base class for the item-list tabs. A subclass calls setItem from Init with a row prefab and a
 * per-row setup delegate, and the scroll view builds one row for each entry in ItemIdList. When a
 * category is given, the id list is rebuilt from the user's items whose master category matches.
 * refresh rechecks the list after an item is used, dropping ids the user no longer holds and
 * either filtering the scroll view or just redrawing it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ItemListBase : MonoAutoHierarchy
{
	[SerializeField]
	private UIScrollViewCamera m_scrollViewCam;

	[SerializeField]
	private GameObject m_linkItem;

	[SerializeField]
	private GameObject m_brankText;

	/// <summary>
	/// Set by setItem so that any later call does nothing.
	/// </summary>
	private bool m_inited;

	[SerializeField]
	protected AppSceneItemList.ItemListType m_screenType = AppSceneItemList.ItemListType.None;

	public List<int> ItemIdList { get; set; }

	protected UIScrollViewCamera ScrollViewCam
	{
		get
		{
			return this.m_scrollViewCam;
		}
		set
		{
			this.m_scrollViewCam = value;
		}
	}

	protected bool Inited
	{
		get
		{
			return this.m_inited;
		}
		set
		{
			this.m_inited = value;
		}
	}

	protected override void Reset()
	{
		base.Reset();
		base.setHierarchy<UIScrollViewCamera>(out this.m_scrollViewCam);
	}

	public virtual void Init()
	{
	}

	protected void setItem(string path, Action<int, GameObject> setItem, Sys.ItemCategory category = Sys.ItemCategory.None)
	{
		if (this.m_inited)
		{
			return;
		}
		// With Sys.ItemCategory.None the subclass must fill ItemIdList itself before calling.
		if (category != Sys.ItemCategory.None)
		{
			this.setIdList(category);
		}
		int count = this.ItemIdList.Count;
		if (this.m_brankText != null)
		{
			// Shows the empty-list text only when there are no rows.
			this.m_brankText.SetActive(count == 0);
		}
		this.m_scrollViewCam.OnStart(path, count, "ItemList", setItem, null);
		this.m_scrollViewCam.Refresh(true);
		this.m_inited = true;
	}

	private void setIdList(Sys.ItemCategory category)
	{
		if (this.ItemIdList == null)
		{
			this.ItemIdList = new List<int>();
		}
		else
		{
			this.ItemIdList.Clear();
		}
		Comm.Core.Api.GenericObjects.User.UItem.UItemObject[] u_item = SysUser.Instance.u_item;
		int i = 0;
		int num = u_item.Length;
		while (i < num)
		{
			Comm.Core.Api.GenericObjects.User.UItem.UItemObject uItemObject = u_item[i];
			Comm.Core.Api.GenericObjects.Master.MItem.MItemObject itemObject = SysMaster.GetItemObject(uItemObject.item_id);
			// User items with no master entry are skipped, as are those of any other category.
			bool flag = itemObject != null;
			bool flag2 = flag && itemObject.item_category == (int)category;
			if (flag && flag2)
			{
				this.ItemIdList.Add(uItemObject.item_id);
			}
			i++;
		}
	}

	protected void refresh(int id)
	{
		// Rechecks every id in the list against the user's current items and collects the indices
		// that no longer resolve.
		int count = this.ItemIdList.Count;
		List<int> list = new List<int>();
		for (int i = 0; i < count; i++)
		{
			int id2 = this.ItemIdList[i];
			Comm.Core.Api.GenericObjects.User.UItem.UItemObject itemObject = SysUser.GetItemObject(id2);
			if (itemObject == null)
			{
				list.Add(i);
			}
		}
		int count2 = list.Count;
		if (count2 != 0)
		{
			// Removes from the highest index down so earlier removals do not shift indices still
			// pending; stale indices 1 and 3 are removed as 3, then 1.
			for (int j = count2 - 1; j >= 0; j--)
			{
				int index = list[j];
				this.ItemIdList.RemoveAt(index);
			}
			int count3 = this.ItemIdList.Count;
			this.m_scrollViewCam.OnFilter(this.ItemIdList.Count, false);
			if (count3 == 0)
			{
				this.m_brankText.SetActive(true);
			}
		}
		else
		{
			this.m_scrollViewCam.OnRefresh();
		}
	}

	public virtual AppSceneItemList.ItemListType GetScreenType()
	{
		return this.m_screenType;
	}

	public void setActive(bool isEnable)
	{
		base.gameObject.SetActive(isEnable);
	}
}
