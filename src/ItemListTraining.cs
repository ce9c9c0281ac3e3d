/*
 * Builds the training item list: Init hands the item prefab and the Training category to the base
 * setItem, and setTraining fills each row with the item id at its index.
 */
using UnityEngine;

/// <summary>
/// アイテムリストのトレーニングアイテム.
/// </summary>
public class ItemListTraining : ItemListBase
{
    public override void Init()
    {
        setItem("Prefab/UI/Menu/Menu_ItemList_Item.prefab", setTraining, Sys.ItemCategory.Training);
    }

    private void setTraining(int index, GameObject prefab)
    {
        var item = prefab.GetComponent<ItemListItem>();
        item.Init(ItemIdList[index]);
    }
}
