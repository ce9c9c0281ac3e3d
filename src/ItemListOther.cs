/*
 * Builds the other-items list: Init hands the item prefab and the Others category to the base
 * setItem, and setOther fills each created row with the item id at its index.
 */
using UnityEngine;

/// <summary>
/// アイテムリストのそのほかアイテム.
/// </summary>
public class ItemListOther : ItemListBase
{
    public override void Init()
    {
        setItem("Prefab/UI/Menu/Menu_ItemList_Item.prefab", setOther, Sys.ItemCategory.Others);
    }

    private void setOther(int index, GameObject prefab)
    {
        var item = prefab.GetComponent<ItemListItem>();
        item.Init(ItemIdList[index]);
    }
}
