/*
 * Shows the cross and camp stories as a scroll list of title, blank and story items. All items are
 * created once and afterwards only reordered and hidden. OnAwake wires the three sort buttons,
 * steps itemCreate to build one item per OtherStories entry keyed by getListIndex, then runs
 * scrollViewItemSetup. Each later button press or dialog result re-sorts the shared OtherStories
 * list in place, moves every item to its sorted sibling position, sets its Hide flag and records
 * the page to open on. The filter dialog is created on first use and reused after that.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using PrideRia;
using UnityEngine;

using static StorySelectMain;
using static StoryData;

/// <summary>
/// StoryCtrlCrossクラスのState.
/// </summary>
public class StoryCtrlCross : StoryPanel02Base
{
    /// <summary>
    /// Keyed by getListIndex of each entry. Dictionary.Add throws on a repeated key, so every
    /// entry's type, link type and story id must give a distinct key.
    /// </summary>
    private Dictionary<int, StoryCrossItemMain> m_scrollViewItemList;
    private int m_pageNum = 0; //表示ページ
    private bool m_order;    // True:降順, False:昇順
    private bool m_filterFlag = false; //true: 観賞済みは非表示
    private int m_filterBtnConditions = 0; //Value1 年絞り込み
    private int m_filterBtnType = 0; //Value2 種別
    private DialogContMStoryFilter m_dialogContMStoryFilter;
    private StoryCtrlSortBtnCross m_storyCtrlSortBtnCross;
    private UIDialog m_uiDialogSortCross;
    private inDialogSimpleDelegate m_inDialogSimple;


    /// <summary>
    /// OnAwake
    /// </summary>
    public IEnumerator OnAwake(StoryCtrlSortBtnCross storyCtrlSortBtnCross, inDialogSimpleDelegate inDialogSimple)
    {
        m_order = false;    // 初期値は昇順
        m_filterFlag = false;  //初期値は全部表示
        m_storyCtrlSortBtnCross = storyCtrlSortBtnCross;
        m_inDialogSimple = inDialogSimple;

        m_storyCtrlSortBtnCross.disp.SetDelegate(
            () =>
            {
                m_filterFlag = m_filterFlag ? false : true; //判断IF
                scrollViewItemSetup();
            }
        );

        m_storyCtrlSortBtnCross.sub.SetDelegate(
            () =>
            {
                m_order = m_order ? false : true; //判断IF
                scrollViewItemSetup();
            }
        );

        // main opens the year and type filter dialog with the current values; its result replaces
        // both values before the rebuild.
        m_storyCtrlSortBtnCross.main.SetDelegate(
            () =>
            {
                inDialogSortCross(
                    m_filterBtnConditions,
                    m_filterBtnType,
                    (value1, value2) =>
                    {
                        m_filterBtnConditions = value1;
                        m_filterBtnType = value2;
                        scrollViewItemSetup();
                    }
                );
            }
        );

        // itemCreate is stepped by hand so that its per-batch yields pass out through this
        // coroutine. It must finish before scrollViewItemSetup, which looks items up by key.
        IEnumerator _itemCreate = itemCreate();
        while (_itemCreate.MoveNext())
        {
            yield return _itemCreate.Current;
        }

        scrollViewItemSetup();

        yield return true;
    }

    private void scrollViewItemSetup()
    {
        //--------------- for filter -----------------

        FixedStringAppStringCmn.ID _btnSortFixedStr = FixedStringAppStringCmn.ID.All;
        // The main button reads All only when both the year filter and the type filter are 0;
        // otherwise it reads Mix.
        if (m_filterBtnConditions != 0 || m_filterBtnType != 0)
        {
            _btnSortFixedStr = FixedStringAppStringCmn.ID.Mix;
        }

        // Label
        m_storyCtrlSortBtnCross.main.SetLabel(SysString.GetCommon(_btnSortFixedStr));        
        //--------------- end for filter -----------------

        // Sprite
        m_storyCtrlSortBtnCross.disp.SetSprite(GetFilterSpriteName(m_filterFlag));
        m_storyCtrlSortBtnCross.sub.SetSprite(GetSortSpriteName(m_order));

        // ScrollViewSetupItem
        // pageNumreset
        m_pageNum = 1;


        // Positions here start at 1, so m_pageNum stays 1 when no entry matches the story being
        // returned to.
        int listIndex = 1; //リストのインデックス
        // Counts story items shown since the start or since the last Dummy or Blank in sorted
        // order. A Blank that follows zero shown items is hidden, so an empty run leaves no gap.
        // For example, a hidden story, another hidden story and then a Blank gives a hidden Blank.
        int m_noneFlagCnt = 0;

        // OtherStories
        List<OtherStories> otherStoriesData = AppScene<AppSceneStory>.Instance.Data.OtherStoriesData;
        // count is read before the sort. List.Sort reorders the shared OtherStoriesData in place,
        // so any later reader of that list sees this order too.
        int count = otherStoriesData.Count;

        //クロスストーリーを登録した後、一括で開いている話をtrueに鯖から返されるので、それ以前に行われていたソートを行い、リスト表示する
        otherStoriesData.Sort(compareSort);

        for (int i = 0; i < count; i++)
        {
            OtherStories _otherstory = otherStoriesData[i];
            int _storyId = _otherstory.storyId; //CrossStoryId
            EnumCrossType _storyType = _otherstory.storyType;
            EnumLinkItemType _linkItemType = _otherstory.linkItemType;

            int key = getListIndex(_storyType, _linkItemType, _storyId);

            // 絞り込み
            bool _hide = false;
            // The type filter applies to every link type, and the cases below can only add to it.
            _hide = linkItemFilter(_storyType);

            switch (_linkItemType)
            {
                // A Dummy shows unless the type filter hides it, and it restarts the visible
                // count.
                case EnumLinkItemType.Dummy:
                    //BIBLIOの特殊な時のダミー。
                    m_noneFlagCnt = 0;
                    break;

                case EnumLinkItemType.Blank:
                    // 空白のアイテムの場合
                    _hide |= (m_noneFlagCnt == 0) ? true : false;
                    m_noneFlagCnt = 0;
                    break;

                default:
                    if (m_filterFlag)
                    {
                        // 観賞済みの場合
                        _hide = _hide || _otherstory.readFlag || (!_otherstory.openFlag);
                    }

                    // 年絞り込み
                    int opdate_year = int.Parse(_otherstory.opDate.Substring(0, 4));
                    // The year is the first four characters of opDate, which int.Parse requires to
                    // be digits. A year filter of 0 lets every year through; any other value keeps
                    // only that year.
                    if (m_filterBtnConditions > 0 && m_filterBtnConditions != opdate_year)
                    {
                        // 指定表示。ヒットしなければ表示しない
                        _hide = true;
                    }

                    // ScrollViewItemを取得
                    if (!_hide)
                    {
                        // Only stories that end up visible count toward the next Blank.
                        m_noneFlagCnt++;
                        //前ページのクロスストーリーから開いてきた場合の開き先ページを記録する。
                        if (AppScene<AppSceneStory>.Instance.GlobalStoryPageType == 5
                            && _storyType == EnumCrossType.Cross
                            && AppScene<AppSceneStory>.Instance.GlobalStoryEpisodeId == _storyId
                            )
                        {
                            m_pageNum = listIndex;
                        }

                        // Like the page type 5 check above, which matches only Cross stories, page
                        // type 10 matches only Camp stories. In either case the list opens on the
                        // visible position of the globally stored story id.
                        if (AppScene<AppSceneStory>.Instance.GlobalStoryPageType == 10
                            && _storyType == EnumCrossType.Camp
                            && AppScene<AppSceneStory>.Instance.GlobalStoryEpisodeId == _storyId
                            )
                        {
                            m_pageNum = listIndex;
                        }
                    }

                    break;
            }

            // The indexer throws KeyNotFoundException if OtherStoriesData gained an entry after
            // itemCreate ran.
            GameObject _item = m_scrollViewItemList[key].gameObject;
            UIScrollViewItem _drag = _item.GetComponent<UIScrollViewItem>();
            // Hidden items are reordered too, so sibling order always mirrors the sorted list.
            _drag.gameObject.transform.SetSiblingIndex(i);
            _drag.Hide = _hide;
            if (!_hide)
            {
                // listIndex advances only for shown items, so it is the 1-based position among
                // visible items. If the first two entries are hidden, the third entry is at
                // position 1.
                listIndex++;
            }
            
        }

        /// ScrollView
        Refresh(m_pageNum);
        Reposition();

    }

    /// <summary>
    /// Creates one item per OtherStories entry under LinkItem. Title entries get the title prefab,
    /// Blank entries the blank prefab, and every other link type the story prefab. Each item is set
    /// up for Camp or, by default, for Cross.
    /// </summary>
    private IEnumerator itemCreate()
    {

        m_scrollViewItemList = new Dictionary<int, StoryCrossItemMain>();

        int _countCross = AppScene<AppSceneStory>.Instance.Data.OtherStoriesData.Count;
        // OtherStories
        for (int i = 0; i < _countCross; i++)
        {
            OtherStories _otherStoriesData = AppScene<AppSceneStory>.Instance.Data.OtherStoriesData[i];
            int _storyId = _otherStoriesData.storyId; //CrossStoryId or CampStoroyId
            EnumCrossType _storyType = _otherStoriesData.storyType;
            EnumLinkItemType _linkItemType = _otherStoriesData.linkItemType;

            int _index = getListIndex(_storyType, _linkItemType, _storyId);
            string _path;
            string _suffix;
            Action<StoryCrossItemMain> _itemInitAction;

            switch (_linkItemType)
            {
                case EnumLinkItemType.Title:
                    _path = "Prefab/UI/Story/Story_Cross_Item_Title.prefab";
                    _suffix = "_title";
                    _itemInitAction = (storyCrossItemMain) =>
                    {
                        switch (_storyType)
                        {
                            case EnumCrossType.Camp:
                                storyCrossItemMain.CtrlTitle.InitCamp();
                                break;

                            case EnumCrossType.Cross:
                            default:
                                storyCrossItemMain.CtrlTitle.InitCross();
                                break;
                        }
                    };
                    break;

                case EnumLinkItemType.Blank:
                    _path = "Prefab/UI/Story/Story_Cross_Item_Blank.prefab";
                    _suffix = "_blank";
                    _itemInitAction = (storyCrossItemMain) =>
                    {
                    };
                    break;

                default:
                    _path = "Prefab/UI/Story/Story_Cross_Item.prefab";
                    _suffix = string.Empty; ;
                    _itemInitAction = (storyCrossItemMain) =>
                    {
                        switch (_storyType)
                        {
                            case EnumCrossType.Camp:
                                storyCrossItemMain.CtrlItem.InitCtrlCamp(_otherStoriesData, m_inDialogSimple);
                                break;

                            case EnumCrossType.Cross:
                            default:
                                storyCrossItemMain.CtrlItem.InitCtrlCross(_otherStoriesData, m_inDialogSimple);
                                break;
                        }

                    };
                    break;
            }

            GameObject _item = AppUIManager.CreateInstance(_path, LinkItem, "Story");
            // Names combine the type name, the key and a suffix; for example, a Cross title with
            // key 1005 is named Cross1005_title.
            _item.name = _storyType.ToString() + _index + _suffix;
            StoryCrossItemMain _storyCrossItemMain = _item.GetComponent<StoryCrossItemMain>();
            _itemInitAction(_storyCrossItemMain);

            m_scrollViewItemList.Add(_index, _storyCrossItemMain);

            // Yields after items 0, 4, 8 and so on, so ten entries yield three times before the
            // final true.
            if (i % 4 == 0)
            {
                yield return false;
            }
        }

        yield return true;
    }

    /// <summary>
    /// m_filterBtnType is read as an EnumCrossType. Cross shows only Cross stories, Camp shows only
    /// Camp stories, and All or any other value hides nothing.
    /// </summary>
    private bool linkItemFilter(EnumCrossType storyType)
    {
        bool _isHide = false;

        // Value2 種別
        switch ((EnumCrossType)m_filterBtnType)
        {
            case EnumCrossType.Cross:
                _isHide = !(storyType == EnumCrossType.Cross);
                break;
            case EnumCrossType.Camp:
                _isHide = !(storyType == EnumCrossType.Camp);
                break;

            case EnumCrossType.All:
            default:
                _isHide = false;
                break;
        }

        return _isHide;

    }

    private int getListIndex(EnumCrossType type, EnumLinkItemType linkItemType, int storyId)
    {
        // Packs the three values into one key as type*10000 + linkType*1000 + id. With values 1
        // and 2 and story id 35, the key is 12035. Keys stay distinct only while story ids are
        // below 1000 and link type values are below 10.
        return (((int)type) * 10000) + (((int)linkItemType) * 1000) + storyId;
    }

    /// <summary>
    /// Keys compared in order: story type, link type, story id. m_order true reverses story type
    /// and story id, but link type always ascends, so that part of the order is the same either
    /// way. With equal types and m_order false, Cross id 3 sorts before id 7; with m_order true, 7
    /// comes first.
    /// </summary>
    private int compareSort(OtherStories x, OtherStories y)
    {
        int lhs;
        int rhs;
        int lhs_backstageId;
        int rhs_backstageId;

        var x_itemType = (int)x.linkItemType;
        var y_itemType = (int)y.linkItemType;
        if (m_order)
        {
            // 降順
            rhs = (int)x.storyType;
            lhs = (int)y.storyType;

            lhs_backstageId = y.storyId;
            rhs_backstageId = x.storyId;
        }
        else
        {
            // 昇順
            lhs = (int)x.storyType;
            rhs = (int)y.storyType;

            lhs_backstageId = x.storyId;
            rhs_backstageId = y.storyId;
        }
        if (lhs > rhs) return 1;
        if (lhs < rhs) return -1;
        if (x_itemType > y_itemType) return 1;
        if (x_itemType < y_itemType) return -1;
        if (lhs_backstageId > rhs_backstageId) return 1;
        if (lhs_backstageId < rhs_backstageId) return -1;

        return 0;
    }

    /// <summary>
    /// The dialog, its button handlers and the two filter delegates are made only on the first
    /// call, so they keep that call's locals and sortAction_. Later calls only reset the dialog's
    /// controls with Init and show it.
    /// </summary>
    private void inDialogSortCross(int filterBtnCrossConditions_, int filterBtnCrossType_, Action<int, int> sortAction_)
    {
        var _filterBtnCrossConditions = 0;
        var _filterBtnCrossType = 0;

        if (m_uiDialogSortCross == null)
        {
            m_uiDialogSortCross = UIDialogManager.Create(
                UIDialog.Window.Middle, UIDialog.Icon.None,
                FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Story, 1282),
                "Prefab/UI/Story/DialogContM_StoryFilter.prefab",
                UIDialog.Button.S_Ne_Po,
                FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 920),
                (obj) =>
                {
                    // The first button only closes the dialog. The second closes it and applies
                    // the chosen values once closing finishes.
                    m_uiDialogSortCross.Out(
                        (obj_2) =>
                        {
                        }
                    );
                },
                FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 919),
                (obj) =>
                {
                    m_uiDialogSortCross.Out(
                        (obj_2) =>
                        {
                            sortAction_(_filterBtnCrossConditions, _filterBtnCrossType);
                        }
                    );
                },
                App.UI.Front,
                "Story"
             );

            // These delegates store the dialog's selections in the captured locals that the second
            // button later passes to sortAction_.
            Action<int> filterCrossDelegate = (value) =>
            {
                _filterBtnCrossConditions = value;
            };
            Action<int> filterTypeDelegate = (value) =>
            {
                _filterBtnCrossType = value;
            };

            m_dialogContMStoryFilter = m_uiDialogSortCross.ui.GetComponent<DialogContMStoryFilter>();
            m_dialogContMStoryFilter.Setup(filterCrossDelegate, filterTypeDelegate);
        }

        // Runs on every call so the dialog opens showing the current filter values.
        m_dialogContMStoryFilter.Init(filterBtnCrossConditions_, filterBtnCrossType_);
        m_uiDialogSortCross.In();
    }

    /// <summary>
    /// Refresh
    /// </summary>
    public override void Refresh()
    {
        // Restores the page recorded by the last scrollViewItemSetup instead of doing the base
        // class's plain refresh.
        base.Refresh(m_pageNum);
    }
}
