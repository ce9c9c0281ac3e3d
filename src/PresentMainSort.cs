/*
 * Keeps a separate sort direction for the box list and the history list and applies it to filtered
 * index lists. ChangeBox or ChangeHistory selects a Manager, creating it on first use, and must
 * run before GetSort or a button press, because both read m_current. Pressing the button flips the
 * current Manager, updates the button sprite and then calls the callback given to SetUp.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class PresentMainSort : PresentMainBase
{
    [SerializeField] CommonButton m_btn;
    //------------------------------------------
    Manager m_box;
    Manager m_history;
    //------------------------------------------
    Manager m_current;
    Action m_btnEvent;

    /// <summary>
    /// Maps each direction to the sprite name shown on the sort button.
    /// </summary>
    readonly Dictionary<SortType, string> BtnType = new Dictionary<SortType, string>()
    {
        { SortType.Descending, "SortBtn_Dw" },
        { SortType.Ascending, "SortBtn_Up" },
    };
    #region パブリックメソッド 

    public void SetUp(Action btnEvent_)
    {
        m_btnEvent = btnEvent_;
        setUp();
    }
    #endregion


    void setUp()
    {
        btnEvent();
    }


    void btnEvent()
    {
        //ボタン押下時の処理は変更
        m_btn.SetDelegate(
            delegate (CommonButton.State state_)
            {
                //ソートタイプ切り替え
                m_current.ChangeSort();
                // 見た目切り替え
                btnSprite();

                // フィルターボタンの見た目更新
                m_btnEvent?.Invoke();
            }
        );

        return;
    }

    void btnSprite()
    {
        m_btn.SetSprite(BtnType[m_current.Type]);
    }

    public List<int> GetSort( List<int> idList_ )
    {
        return m_current.GetSort(idList_);
    }

    public void ChangeBox()
    {
        // Created once and kept, so a direction chosen on one tab survives switching to the other
        // tab and back.
        if( m_box == null ) m_box = new Manager();
        
        m_current = m_box;

        btnSprite();
    }

    public void ChangeHistory()
    {
        if( m_history == null ) m_history = new Manager();
        
        m_current = m_history;

        btnSprite();
    }

    public enum SortType
    {
        Ascending,
        Descending,
    }

    public class Manager
    {
        public SortType Type { get; private set; }

        public Manager()
        {
            // New managers start Descending, which keeps the filter order unchanged.
            Type = SortType.Descending;
        }

        public bool IsAscending()
        {
            return Type == SortType.Ascending;
        }

        public bool IsDescending()
        {
            return Type == SortType.Descending;
        }

        public void ChangeSort()
        {
            //昇順→降順
            //降順→昇順にする
            if (IsAscending()) Type = SortType.Descending;
            else Type = SortType.Ascending;
        }

        public List<int> GetSort(List<int> idList_)
        {
            return getSort(idList_);
        }


        //ソート
        List<int> getSort(List<int> idList_)
        {
            //ただ逆順にしているだけ
            if (Type == SortType.Descending) return new List<int>(idList_);
            // Descending returns a copy in input order and Ascending returns a reversed copy, so
            // [3, 7, 9] becomes [9, 7, 3]. In both cases the caller's list is left as it was.
            List<int> list = new List<int>();

            int length = idList_.Count;
            for (int i = length - 1; i >= 0; i--)
            {
                list.Add(idList_[i]);
            }
            return list;
        }
    }
}
