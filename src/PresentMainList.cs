/*
 * Drives the present screen's main list, which shows either the box or the history through two
 * scroll panels that share one filter and one sort. After SetUp, UpdateBox or UpdateHistory
 * activates one panel, deactivates the other and points m_list and m_update at it, so In, On, Off,
 * Out and Update then act on that panel. Each refresh creates or updates the panel's rows and
 * writes the filtered count into the Count widget.
 */
using System;
using System.Collections.Generic;
using PrideRia;
using UnityEngine;

[Serializable]
public partial class PresentMainList : PresentMainBase
{
    [SerializeField] ScrollViewBox m_box;
    [SerializeField] ScrollViewHistory m_history;
    [SerializeField] Count m_count;
    //------------------------------------------
    PresentData m_data;
    PresentMainFilter m_filter;
    Action<bool> m_update;
    /// <summary>
    /// Null until a tab is chosen through UpdateBox or UpdateHistory, and In, On, Off and Out
    /// dereference it.
    /// </summary>
    ScrollView m_list;

    //------------------------------------------
    #region パブリックメソッド 

    public void SetUp(PresentData data_, PresentMainFilter filter_, PresentMainSort sort_ )
    {
        m_data = data_;
        m_filter = filter_;
        //リスト初期化
        m_box.Init(data_, filter_, sort_);
        m_history.Init(data_, filter_, sort_);
    }

    public override void In(Action finish_ = null)
    {
        m_count.In();
        m_list.In( finish_ );
    }

    public void On(Action finish_ = null)
    {
        m_list.On(finish_);
    }

    public void Off(Action finish_ = null)
    {
        m_list.Off(finish_);
    }

    public override void Out(Action finish_ = null)
    {
        m_count.Out();
        m_list.Out(finish_);
    }
    #endregion
    #region パブリックメソッド 

    public void GetItemEvent(Action<long> event_)
    {
        m_box.GetEvent(event_);
    }

    public List<long> GetBoxAll(int length_ = 100)
    {
        // Returns box ids in filter and sort order, cut to length_. With the default 100, 250
        // matches give the first 100 and 40 matches come back whole. The result is null when the
        // filter gives no index list.
        List<long> list = m_box.GetIdList();
        if (list == null) return null;

        if (list.Count <= length_) return list;

        return list.GetRange(0, length_);
    }

    void changeBox()
    {
        //リスト切り替え
        m_box.Active(true);
        m_history.Active(false);
        //リスト参照切り替え
        m_update = updateBox;
        m_list = m_box;
    }

    void changeHistory()
    {
        //リスト切り替え
        m_box.Active(false);
        m_history.Active(true);
        //リスト参照切り替え
        m_update = updateHistory;
        m_list = m_history;
    }


    public void RemoveBox(List<long> idList_)
    {
        // Null or empty input returns before the data is touched. After removal the filter is
        // executed again on the changed data before updateBox redraws.
        if( idList_ == null ) return;   
        if( idList_.Count < 1 ) return;
        m_data.RemoveBox(idList_);
        m_filter.Execute();
        updateBox(false);
    }
    #endregion
    /// <summary>
    /// 種類変更時の表示更新
    /// </summary>
    public void UpdateBox(bool refresh_ = false)
    {
        changeBox();
        Update(refresh_);
    }

    public void UpdateHistory(bool refresh_ = false)
    {
        changeHistory();
        Update(refresh_);
    }

    public void Update(bool refresh_ = false)
    {
        // Does nothing until UpdateBox or UpdateHistory has set m_update.
        m_update?.Invoke(refresh_);
    }


    void updateBox(bool refresh_)
    {
        update(refresh_);
        m_count.SetCount(m_filter.Count, m_data.BoxIdList .Count );
    }

    void updateHistory(bool refresh_)
    {
        update(refresh_);
        m_count.SetCount(m_filter.Count, m_data.HistoryIdList .Count );
    }

    void update(bool refresh_)
    {
        // A panel without rows yet is created instead of updated. Create leaves isCreate false
        // while the filter is empty, so creation is retried on the next update.
        if (m_list.isCreate) m_list.Update(refresh_);
        else m_list.Create();
    }
}
