/*
 * Fills the event story panel with one item per event id, newest id first, and hides items by the
 * year filter chosen in the shared event filter dialog. Items are created the first time their id
 * appears and kept in m_eventScrollViewItemList under their object name. Later SetList calls only
 * reorder and re-hide them. OnAwake must run before SetList, which uses the button and dictionary
 * that OnAwake sets up.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// StoryCtrlEvent01クラスのState.
/// </summary>
public class StoryCtrlEvent01 : StoryPanel01Base
{
    private int m_filterBtn6EventValue = 0;
    private StorySelectMain.SetEvent02Delegate m_setEvent02;
    private StoryCtrlSortBtnEvent01 m_storyCtrlSortBtnEvent01;
    private Dictionary<string, UIScrollViewItem> m_eventScrollViewItemList;


    public void OnAwake(StoryCtrlSortBtnEvent01 storyCtrlSortBtnEvent01, StoryCtrlSortBtnEvent03 storyCtrlSortBtnEvent03, StorySelectMain.SetEvent02Delegate setEvent02_)
    {
        m_filterBtn6EventValue = AppScene<AppSceneStory>.Instance.storyUtil.GetDefaultBtnStoryFilter(StoryUtil.StoryFilterType.Event);
        m_eventScrollViewItemList = new Dictionary<string, UIScrollViewItem>();
        m_setEvent02 = setEvent02_;

        m_storyCtrlSortBtnEvent01 = storyCtrlSortBtnEvent01;
        storyCtrlSortBtnEvent03.SetTicketLabel();

        m_storyCtrlSortBtnEvent01.main.SetDelegate(
            () =>
            {
                //絞り込み
                AppScene<AppSceneStory>.Instance.storyUtil.InDialogSortEvent(
                    m_filterBtn6EventValue,
                    (value) =>
                    {
                        m_filterBtn6EventValue = value;
                        SetList();
                    }
                );
            }
        );
    }

    /// <summary>
    /// ポップ再表示
    /// </summary>
    public void RefreshPop()
    {
        // Copies the cached items into a list so the loop reads a fixed snapshot.
        List<UIScrollViewItem> itemList = new List<UIScrollViewItem>(m_eventScrollViewItemList.Values);
        for (int loop = itemList.Count, index = 0; index < loop; index++)
        {
            var _item = itemList[index];
            StoryEvent01ItemMain storyEvent01Item = _item.GetComponent<StoryEvent01ItemMain>();
            storyEvent01Item.RefreshPop();
        }
    }


    public void SetList()
    {
        const string path = "Prefab/UI/Story/Story_Event01_Item.prefab";
        int hideCount = 0; //表示されるアイテムの数

        // Label
        m_storyCtrlSortBtnEvent01.main.SetLabel(AppScene<AppSceneStory>.Instance.storyUtil.FilterBtn6Event[m_filterBtn6EventValue].btnLabel);

        // 降順 Id
        List<int> evtList = new List<int>(AppScene<AppSceneStory>.Instance.mEventStorInfoList.Keys);
        int listCount = evtList.Count;
        // b - a sorts ids from largest to smallest: 5, 9, 7 becomes 9, 7, 5.
        evtList.Sort((int a, int b) => {return (b - a);});

        for (int loop = listCount, index = 0; index < loop; index++)
        {
            string key = "Event" + evtList[index];
            UIScrollViewItem _item;
            // An item is created only for an id not seen before; existing items are reused.
            if (!m_eventScrollViewItemList.TryGetValue(key, out _item))
            {
                // 追加アイテム
                GameObject clone = AppUIManager.CreateInstance(path, LinkItem, "Story");
                clone.GetComponent<StoryEvent01ItemMain>().SetEventItem01(m_setEvent02, evtList[index]);
                clone.name = key;
                _item = clone.GetComponent<UIScrollViewItem>();
                m_eventScrollViewItemList.Add(key, _item);
            }

            // 絞り込み
            bool _hide = true;
            _hide = false;
            // StoInfo.m_opDate
            System.DateTime _date = System.DateTime.Parse(AppScene<AppSceneStory>.Instance.mEventStorInfoList[evtList[index]].opDate);
            // Only the year of the parsed opDate is passed to CheckHideStory. DateTime.Parse
            // throws if opDate cannot be parsed.
            int _opDate = int.Parse(_date.ToString("yyyy"));

            _hide = AppScene<AppSceneStory>.Instance.storyUtil.CheckHideStory(StoryUtil.StoryFilterType.Event, m_filterBtn6EventValue, _opDate);
            
            _item.Hide = _hide;
            // ScrollViewItemを取得
            if (!_hide)
            {
                hideCount++;
            }

            if (_item != null)
            {
                _item.gameObject.transform.SetSiblingIndex(index);
            }
        }

        // EventのみDraggable調整
        if (hideCount <= 0)
        {
            // With nothing visible the method returns here, so neither the drag setting nor
            // Reposition and SetLayerChildren run on this call.
            return;
        }

        // Three or fewer visible events turn camera dragging off; four or more turn it on.
        if (hideCount <= 3)
        {
            this.ScrollViewCamera.DisabledDraggableCamera();
        }
        else
        {
            this.ScrollViewCamera.EnabledDraggableCamera();
        }


        /// ScrollView
        ScrollViewCamera.Reposition();
        SetLayerChildren();
    }

    /// <summary>
    /// Inclusive at both ends: between(5, 1, 5) is true and between(6, 1, 5) is false.
    /// </summary>
    private bool between(int chkDate_, int date1_, int date2_)
    {
        if (chkDate_ >= date1_ && chkDate_ <= date2_) return true;
        return false;
    }
}
