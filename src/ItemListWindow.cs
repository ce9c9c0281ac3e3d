/*
 * Holds the item list screens and switches between them. Init shows the starting screen by its
 * type. OnTab hides the current screen, shows the chosen one, reports it through the stored
 * callback and then initialises it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ItemListWindow : CommonAnimatorObject
{
    [SerializeField]
    private List<ItemListBase> m_itemListBases;

    private ItemListBase m_current = null;

    private Action<ItemListBase> screenChange;

    public List<ItemListBase> ItemListBases
    {
        get { return m_itemListBases; }
    }

    protected override void Reset()
    {
        base.Reset();
    }

    /// <summary>
    /// 初期化.
    /// </summary>
    /// <param name="screenType">表示する画面.</param>
    /// <param name="screenChangeDel">画面切り替え時のコールバック.</param>
    public void Init(AppSceneItemList.ItemListType screenType, Action<ItemListBase> screenChangeDel = null)
    {
        int count = m_itemListBases.Count;
        // An empty list leaves m_current null and the callback unset.
        if (count == 0)
        {
            return;
        }

        if (screenChangeDel != null)
        {
            screenChange = screenChangeDel;
        }

        // 起動時の画面だけ初期化を行う.
        m_current = getList(screenType);
        m_current.Init();
    }

    /// <summary>
    /// アイテム一覧の画面が変更された場合.
    /// </summary>
    public void OnTab(ItemListBase item)
    {
        m_current.setActive(false);

        item.setActive(true);
        m_current = item;

        // 画面変更情報を伝える.
        screenChange(item);

        // Init runs on every tab switch, so each list must cope with repeated calls.
        item.Init();
    }

    private ItemListBase getList(AppSceneItemList.ItemListType targetScreen)
    {
        // 目的の画面の項目を取り出す.
        int count = m_itemListBases.Count;

        for (int i = 0; i < count; i++)
        {
            ItemListBase item = m_itemListBases[i];
            if (item.GetScreenType() == targetScreen)
            {
                return item;
            }
        }

        // This is reached only when no list has the requested type, and null is then returned.
        App.Assert("予期しない分岐.");

        return null;
    }
}
