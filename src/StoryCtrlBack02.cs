/*
 * Shows the back-stage episodes of one character, or of every character in a team, as a recycled
 * scroll list. OnAwake wires the three sort buttons and registers makeItem as the scroll view's
 * fill callback. SetList resets the filters, picks the header texture and builds the list. Every
 * button press rebuilds the list: episodes are gathered, sorted by compareSort and filtered by
 * read state and rarity. The visible ones go into m_scrollViewItemList, which makeItem reads by
 * index.
 */
using System;
using System.Collections.Generic;
using Comm.Core.Api.GenericObjects.Master.MCard;
using PrideRia;
using UnityEngine;

using static StorySelectMain;

/// <summary>
/// StoryCtrlBack02クラスのState.
/// </summary>
public class StoryCtrlBack02 : StoryPanel02Base
{
    private List<AppSceneStory.BackStageEpisodeInfo> m_scrollViewItemList;
    private int m_pageNum = 0;
    private int m_filterBtn6Value = 0;
    private bool m_sortFlag = false;
    private bool m_order = false;
    private bool m_filterFlag = false;
    private StoryCtrlSortBtnBack02 m_storyCtrlSortBtnBack02;
    private string m_spriteNameFilter
    {
        get
        {
            return GetFilterSpriteName(m_filterFlag);
        }
    }

    private string m_spriteNameSort
    {
        get
        {
            return GetSortSpriteName(m_order);
        }
    }
    private int m_groupId;
    private int m_chrId;
    private inDialogSimpleDelegate m_inDialogSimple;

    public void OnAwake(StoryCtrlSortBtnBack02 storyCtrlSortBtnBack02, inDialogSimpleDelegate inDialogSimple)
    {
        m_storyCtrlSortBtnBack02 = storyCtrlSortBtnBack02;
        m_inDialogSimple = inDialogSimple;
        // disp flips the hide-read filter and sub flips the sort order; each press rebuilds the
        // whole list.
        m_storyCtrlSortBtnBack02.disp.SetDelegate(
            () =>
            {
                m_filterFlag = m_filterFlag ? false : true; //判断IF
                scrollViewSetupItem();
            }
        );
        m_storyCtrlSortBtnBack02.sub.SetDelegate(
            () =>
            {
                m_order = m_order ? false : true; //判断IF
                scrollViewSetupItem();
            }
        );
        // main opens the shared rarity filter dialog with the current value and rebuilds the list
        // using the value the dialog passes back.
        m_storyCtrlSortBtnBack02.main.SetDelegate(
            () =>
            {
                AppScene<AppSceneStory>.Instance.storyUtil.InDialogSortBack(
                    m_filterBtn6Value, 
                    (value) =>
                    {
                        m_filterBtn6Value = value;
                        scrollViewSetupItem();
                    }
                );
            }
        );

        /// ScrollView
        ScrollViewCamera.OnStart(
            "Prefab/UI/Story/Story_Back02_Item.prefab", 0, "Story", null, null
        );
        // The scroll view calls makeItem with an index into m_scrollViewItemList, so that list
        // must be built before the view is filtered.
        ScrollViewCamera.InsideCallBackRecycle = makeItem;
    }

    public void SetList(int groupId_, int chrId_)
    {
        // Every SetList call starts from the default rarity filter, ascending order and the read
        // filter off, whatever was chosen for the previous character.
        m_filterBtn6Value = AppScene<AppSceneStory>.Instance.storyUtil.GetDefaultBtnStoryFilter(StoryUtil.StoryFilterType.Back);
        m_order = false;
        m_filterFlag = false;
        m_groupId = groupId_;
        m_chrId = chrId_;
        // A group id below ensembleId means chrId_ is a single character. Otherwise chrId_ is used
        // as a team key, both here and in scrollViewSetupItemList.
        if (groupId_ < AppScene<AppSceneStory>.Instance.ensembleId)
        {
            SetTexture(AppScene<AppSceneStory>.Instance.storyUtil.storyBackTexture(chrId_));
        }
        else
        {
            SetTexture(AppScene<AppSceneStory>.Instance.storyUtil.storyEnsembleTexture(chrId_));
        }
        
        scrollViewSetupItem();
    }

    /// <summary>
    /// Order matters: the rebuild sets m_pageNum and the item count, and OnSetPos and OnFilter then
    /// read them.
    /// </summary>
    void scrollViewSetupItem()
    {
        // Index
        scrollViewSetupItemList();

        // ScrollViewSetupItem
        ScrollViewCamera.OnSetPos(m_pageNum);

        // ScrollViewSetable
        ScrollViewCamera.OnFilter(m_scrollViewItemList.Count, true);
    }

    /// <summary>
    /// Rebuilds the visible list from scratch and refreshes the three button faces. The main
    /// button's label is looked up by m_filterBtn6Value, so that value must be a valid index into
    /// FilterBtn6Back.
    /// </summary>
    void scrollViewSetupItemList()
    {
        // Table
        m_scrollViewItemList = new List<AppSceneStory.BackStageEpisodeInfo>();

        // Label
        m_storyCtrlSortBtnBack02.main.SetLabel(AppScene<AppSceneStory>.Instance.storyUtil.FilterBtn6Back[m_filterBtn6Value].btnLabel);

        // Sprite
        m_storyCtrlSortBtnBack02.disp.SetSprite(m_spriteNameFilter);
        m_storyCtrlSortBtnBack02.sub.SetSprite(m_spriteNameSort);

        List<AppSceneStory.BackStageEpisodeInfo> list_temp = new List<AppSceneStory.BackStageEpisodeInfo>();
        // BackStageEpisodeInfo
        if (m_groupId < AppScene<AppSceneStory>.Instance.ensembleId)
        {
            List<AppSceneStory.BackStageEpisodeInfo> tmpList;
            // A character with no episode entry leaves list_temp empty, and the panel then shows
            // the blank text.
            if (AppScene<AppSceneStory>.Instance.mBackStageEpisodeInfo.TryGetValue(m_chrId, out tmpList))
            {
                for (int loop = AppScene<AppSceneStory>.Instance.mBackStageEpisodeInfo[m_chrId].Count, index = 0; index < loop; index++)
                {
                    list_temp.Add(AppScene<AppSceneStory>.Instance.mBackStageEpisodeInfo[m_chrId][index]);
                }
            }
        }
        else
        {
            AppSceneStory.TeamInfo tmpTeam;
            if (AppScene<AppSceneStory>.Instance.teamInfo.TryGetValue(m_chrId, out tmpTeam))
            {
                // For a team, each member's episodes are appended in charaList order; members
                // without an entry are skipped.
                for (int charaLoop = AppScene<AppSceneStory>.Instance.teamInfo[m_chrId].charaList.Count, charaIndex = 0; charaIndex < charaLoop; charaIndex++)
                {
                    int charaId = AppScene<AppSceneStory>.Instance.teamInfo[m_chrId].charaList[charaIndex];
                    List<AppSceneStory.BackStageEpisodeInfo> tmpList;
                    if (AppScene<AppSceneStory>.Instance.mBackStageEpisodeInfo.TryGetValue(charaId, out tmpList))
                    {
                        for (int loop = AppScene<AppSceneStory>.Instance.mBackStageEpisodeInfo[charaId].Count, index = 0; index < loop; index++)
                        {
                            list_temp.Add(AppScene<AppSceneStory>.Instance.mBackStageEpisodeInfo[charaId][index]);
                        }
                    }
                }
            }

        }
        // Sorting comes before filtering so that listIndex below counts positions in display
        // order.
        list_temp.Sort(compareSort);
        int count = list_temp.Count;
        m_pageNum = 0;
        int listIndex = 0; //リストのインデックス
        // listIndex counts only entries that stay visible, so m_pageNum is a position among shown
        // items. If the visible entries sit at list_temp indices 0, 2 and 5 and the match is at 5,
        // m_pageNum becomes 2. With no match it stays 0.
        for (int i = 0; i < count; i++)
        {
            int _backstageId = list_temp[i].backstageId; //BackStageId
            int _cardId = list_temp[i].cardId; //カードID
            int _charaId = list_temp[i].charaId; //キャラID
            int _backstageEpisodeId = list_temp[i].backstageEpisodeId; //BackStageEpisodeId

            // 絞り込み
            bool _hide = false;
            // With the filter on, read episodes and unopened ones are both hidden.
            if (m_filterFlag)
            {
                _hide = list_temp[i].readFlag || (!list_temp[i].openFlag);
            }

            MCardObject _cardObject = SysMaster.GetCardObject(_cardId);

            // The rarity filter is ORed in, so an entry shows only if it passes both filters.
            _hide |= AppScene<AppSceneStory>.Instance.storyUtil.CheckHideStory(StoryUtil.StoryFilterType.Back, m_filterBtn6Value, _cardObject.rarity);

            // ScrollViewItemを取得
            list_temp[i].hideFlag = _hide;
            // The hideFlag set just above is stored on the shared episode object, so that object
            // keeps the result of the latest filtering.
            if (!_hide)
            {
                //前ページのバックストーリーから開いてきた場合の開き先ページを記録する。
                m_scrollViewItemList.Add(list_temp[i]);
                // When the scene's page type is 7 and both the backstage id and the episode id
                // match the stored global ones, the list opens on this entry.
                if ((AppScene<AppSceneStory>.Instance.GlobalStoryPageType == 7) 
                    && (AppScene<AppSceneStory>.Instance.GlobalStoryId == _backstageId) 
                    && (AppScene<AppSceneStory>.Instance.GlobalStoryEpisodeId == _backstageEpisodeId))
                {
                    m_pageNum = listIndex;
                }
                listIndex++;
            }
        }
        
        SetActiveBlankText(m_scrollViewItemList.Count <= 0);
    }

    private void makeItem(int index, GameObject prefab)
    {
        prefab.name = "Back" + m_scrollViewItemList[index].backstageId + "_" + m_scrollViewItemList[index].backstageEpisodeId;
        prefab.GetComponent<StoryBack02ItemMain>().setBackItem02(this.m_scrollViewItemList[index], m_inDialogSimple);
    }

    private int compareSort(AppSceneStory.BackStageEpisodeInfo x, AppSceneStory.BackStageEpisodeInfo y)
    {
        int val_x;
        int val_y;
        DateTime opdate_x;
        DateTime opdate_y;
        AppSceneStory.BackStageEpisodeInfo xx;
        AppSceneStory.BackStageEpisodeInfo yy;
        // With m_order true, x and y are compared as given, so later open dates and then larger
        // backstage and episode ids come first. With m_order false they are swapped, which
        // reverses every key. For example, with m_order true and equal dates, backstage id 12
        // sorts before id 8.
        if (m_order)
        {
            xx = x;
            yy = y;
        }
        else
        {
            xx = y;
            yy = x;
        }
        opdate_x = xx.opDate;
        val_x = xx.backstageId;
        int bstId_x = xx.backstageEpisodeId;
        val_y = yy.backstageId;
        int bstId_y = yy.backstageEpisodeId;
        opdate_y = yy.opDate;

        // Keys compared in order: open date, then backstage id, then episode id. With m_order
        // false the earlier date sorts first.
        if (opdate_x < opdate_y) return 1;
        if (opdate_x > opdate_y) return -1;
        if (val_x < val_y) return 1;
        if (val_x > val_y) return -1;
        if (bstId_x < bstId_y) return 1;
        if (bstId_x > bstId_y) return -1;

        return 0;
    }
    
}
