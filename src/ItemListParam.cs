/*
 * Builds the parameter list. Init drops the Vote category when no vote-type event exists, then
 * sets up a scroll view with one Item2 row per remaining category, which setParam fills by index.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// アイテムリストのパラメータアイテム.
/// </summary>
public class ItemListParam : ItemListBase
{
    private List<Sys.ItemParamCategory> m_paramCategory;

    public override void Init()
    {
        // This is the scene's own list object, so removing Vote here also changes what
        // ItemListItem2.Init searches.
        m_paramCategory = AppScene<AppSceneItemList>.Instance.ParamCategorys;

        // 投票イベントの検索
        bool flag = searchEvent(Sys.EventType.Vote);

        // なければリストから削除する.
        if (flag == false)
        {
            m_paramCategory.Remove(Sys.ItemParamCategory.Vote);
        }

        // リスト数を設定する.
        int count = m_paramCategory.Count;

        setItem(count);
    }

    // パラメータの項目が登録済みでなければ登録する.
    private void setItem(int count)
    {
        // Later tab visits skip the rebuild, though Init still checks the events again each time.
        if (Inited == true)
        {
            return;
        }

        ScrollViewCam.OnStart("Prefab/UI/Menu/Menu_ItemList_Item2.prefab", count, "ItemList",
            setParam);
        ScrollViewCam.Refresh(true);

        Inited = true;
    }

    /// <summary>
    /// イベントの検索.
    /// </summary>
    /// <param name="target">見つけたいイベント.</param>
    /// <returns>見つかったかどうか.</returns>
    private bool searchEvent(Sys.EventType target)
    {
        foreach (var item in SysMaster.Instance.m_event)
        {
            if (item.event_type == (int)target)
            {
                return true;
            }
        }

        return false;
    }

    private void setParam(int index, GameObject prefab)
    {
        var item = prefab.GetComponent<ItemListItem2>();

        item.Init(m_paramCategory[index]);
    }
}
