/*
 * Builds the id lists for the card, item and voice exchange tabs from master data and feeds them
 * to one scroll view per tab. Entries are sorted by sort_no, expired ones are dropped, and those
 * with no exchanges left go after the rest. The voice tab can also be reversed and filtered. An
 * empty item or voice tab shows a notice and sends the scene back to the card tab.
 */
using UnityEngine;
using UnityEngine.Serialization;
using System.Collections.Generic;

public class ExchangeList : CommonAnimatorObject
{
    System.Action<AppSceneExchange.TabType_Ex> greyedOutTab;

    [FormerlySerializedAs("m_list")]
    [SerializeField]
    ExchangeScrollView[] m_list = new ExchangeScrollView[3];
    /// <summary>
    /// The scroll views are given these same list objects in Init, so resetList refills them in
    /// place instead of replacing them.
    /// </summary>
    List<int> m_list_card = new List<int>();
    List<int> m_list_item = new List<int>();
    List<int> m_list_voice = new List<int>();
    /// <summary>
    /// Sort and filter state is stored for any tab, but resetList applies it only to the voice tab.
    /// </summary>
    List<System.Enum> m_voice_filter_state = null;
    CommonSortButtonSet.ArrowType m_voice_arrow_state;
    bool m_isReverse = false;
    List<System.Enum> m_enumList = null;


    public AppSceneExchange.TabType_Ex CurrentTabType { get; set; }

    // ---------------------------------------------

    protected override void Reset()
    {
        base.Reset();

        this.setHierarchyArray(out m_list);
    }

    public void Init(System.Action<AppSceneExchange.TabType_Ex> greyedOutTab)
    {
        // The lists are filled before OnStart, so each scroll view starts with its current
        // entries.
        this.greyedOutTab = greyedOutTab;

        resetList(AppSceneExchange.TabType_Ex.Card);
        resetList(AppSceneExchange.TabType_Ex.Item);
        resetList(AppSceneExchange.TabType_Ex.Voice);
        getScrollView(AppSceneExchange.TabType_Ex.Card).OnStart("Prefab/UI/Menu/Menu_Exchange_Item.prefab", m_list_card, "MenuExchange");
        getScrollView(AppSceneExchange.TabType_Ex.Item).OnStart("Prefab/UI/Menu/Menu_Exchange_Item.prefab", m_list_item, "MenuExchange");
        getScrollView(AppSceneExchange.TabType_Ex.Voice).OnStart("Prefab/UI/Menu/Menu_Exchange_Item2.prefab", m_list_voice, "MenuExchange");
    }

    public void SetActive(AppSceneExchange.TabType_Ex exchange_type)
    {
        CurrentTabType = exchange_type;
        // Only the scroll view whose ExchangeType matches is shown; all others are hidden.
        for (int i = 0, max = m_list.Length; i < max; i++)
        {
            var item = m_list[i];
            bool isEnabled = item.ExchangeType == exchange_type;
            item.SetActive(isEnabled);
        }
    }

    public void RefreshScrollView(AppSceneExchange.TabType_Ex exchange_type, bool resetPos)
    {
        resetList(exchange_type);
        getScrollView(exchange_type).OnFilter(refreshPos: resetPos);
    }

    public void Reverse(AppSceneExchange.TabType_Ex tabType, CommonSortButtonSet.ArrowType type)
    {
        m_voice_arrow_state = type;
        RefreshScrollView(tabType, true);
    }

    public void OnFilter(AppSceneExchange.TabType_Ex tabType, List<System.Enum> enumList)
    {
        m_voice_filter_state = enumList;
        RefreshScrollView(tabType, true);
    }

    public bool IsBlank(AppSceneExchange.TabType_Ex tabType)
    {
        var scroll = getScrollView(tabType);
        return scroll.IsBlank;
    }

    #region private

    /// <summary>
    /// 一覧情報を再構築
    /// </summary>
    /// <param name="exchange_type"></param>
    void resetList(AppSceneExchange.TabType_Ex exchange_type)
    {
        var scroll = getScrollView(exchange_type);
        var list = getListValue(exchange_type);
        var blankList = new List<int>();

        // OnFilter(0) is called on the scroll view before the shared list is cleared and rebuilt.
        scroll.OnFilter(0);
        list.Clear();

        int max = SysMaster.Instance.m_exchange.Length;
        // Sorts a copy, leaving the master array's own order unchanged.
        var dest = new Comm.Core.Api.GenericObjects.Master.MExchange.MExchangeObject[max];
        SysMaster.Instance.m_exchange.CopyTo(dest, 0);
        System.Array.Sort(dest, (a, b) =>
        {
            return (int)(a.sort_no - b.sort_no);
        });
        
        for (int i = 0; i < max; i++)
        {
            var obj = dest[i];
            if ((int)exchange_type != obj.exchange_category)
            { continue; }
            var isOver = Sys.IsOverDate(obj.ed_date);
            if (isOver)
            { continue; }

            var objUser = SysUser.GetExchangeObject(obj.exchange_id);
            // The entry stays available with no user record, with max_count 0, or with uses left.
            // For example, max_count 3 with get_count 3 leaves 0, so it moves to blankList.
            var hasChance = objUser == null || (objUser != null && (obj.max_count == 0 || obj.max_count - objUser.get_count > 0));

            if (hasChance)
            {
                list.Add(obj.exchange_id);
            }
            else
            {
                blankList.Add(obj.exchange_id);
            }
        }

        // Entries that have expired or belong to other tabs count toward neither list, so the tab
        // is empty only when no entry in this tab remains at all.
        var isEmpty = list.Count == 0 && blankList.Count == 0;
        if(isEmpty)
        {
            greyedOutTab(exchange_type);
            var isItem = exchange_type == AppSceneExchange.TabType_Ex.Item;
            var isVoice = exchange_type == AppSceneExchange.TabType_Ex.Voice;
            
            if (isEmpty)
            {
                // For the item and voice tabs, rebuilding stops here; the notice's close switches
                // to the card tab. An empty card tab is only greyed out.
                if(isItem || isVoice)
                {
                     MonoSingleton<ExchangeDialogManager>.Instance.InCloseLimited(() =>
                    {
                        AppScene<AppSceneExchange>.Instance.SelectTab(AppSceneExchange.TabType_Ex.Card);
                    });
                    return;
                }
            }
        }

        if (exchange_type == AppSceneExchange.TabType_Ex.Voice)
        {
            // The lists are in ascending sort_no, so Down flips both to descending; available and
            // blank entries stay in separate groups.
            if(m_voice_arrow_state == CommonSortButtonSet.ArrowType.Down)
            {
                list.Reverse();
                blankList.Reverse();
            }
            
            if(m_voice_filter_state != null)
            {
                var validIds = AppSceneExchange.Get_exchange_ids(m_voice_filter_state);
                // After a removal, i and iMax both step back, so the element shifted into slot i
                // is checked too. For example, in [4,7,9] with 4 invalid, 7 is tested next at
                // index 0.
                for (int i = 0, iMax=list.Count; i < iMax; i++)
                {
                    var val = list[i];
                    if (!validIds.Contains(val))
                    {
                        list.Remove(val);
                        iMax--;
                        i--;
                    }
                }
                for (int i = 0, iMax=blankList.Count; i < iMax; i++)
                {
                    var val = blankList[i];
                    if (!validIds.Contains(val))
                    {
                        blankList.Remove(val);
                        iMax--;
                        i--;
                    }
                }
            }
        }

        // Entries with no exchanges left are appended after the available ones.
        list.AddRange(blankList);
    }

    /// <summary>
    /// Returns null when no scroll view has the requested tab type.
    /// </summary>
    ExchangeScrollView getScrollView(AppSceneExchange.TabType_Ex exchange_type)
    {
        for (int i = 0, max = m_list.Length; i < max; i++)
        {
            var item = m_list[i];
            if (item.ExchangeType == exchange_type)
            {
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// Returns null for any tab type other than the three listed.
    /// </summary>
    List<int> getListValue(AppSceneExchange.TabType_Ex exchange_type)
    {
        switch (exchange_type)
        {
            case AppSceneExchange.TabType_Ex.Card:
                return m_list_card;
            case AppSceneExchange.TabType_Ex.Item:
                return m_list_item;
            case AppSceneExchange.TabType_Ex.Voice:
                return m_list_voice;
        }
        return null;
    }

    #endregion private
}
