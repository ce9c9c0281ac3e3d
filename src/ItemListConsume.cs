/*
 * Consumable-item tab: it lists the user's consume-category items and sets up each row with its
 * id, using refresh as the callback after an item is used.
 */
using System;
using UnityEngine;

public class ItemListConsume : ItemListBase
{
	public override void Init()
	{
		this.setItem("Prefab/UI/Menu/Menu_ItemList_Item.prefab", new Action<int, GameObject>(this.setConsume), Sys.ItemCategory.Consume);
	}

	private void setConsume(int index, GameObject prefab)
	{
		ItemListItem component = prefab.GetComponent<ItemListItem>();
		component.Init(this.ItemIdList[index], new Action<int>(this.refresh));
	}
}
