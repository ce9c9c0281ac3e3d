// ======================================================================================
/// <summary>
/// UIDialogMemberChangeAlbum.cs
/// メンバー選択ダイアログ アルバムモード
/// ======================================================================================
using Comm.Core.Api.GenericObjects.User.UCard;
using UnityEngine;
using System.Collections.Generic;
using Comm.Core.Api.GenericObjects.Master.MEventBoostCard;

public class UIDialogMemberChangeAlbum : UIDialog
{
    /// <summary>
    /// Keys into AppGlobalManager storage that keep the sort type, filter and order between
    /// openings of the dialog.
    /// </summary>
    private const string Key_Sort = "memberChangeAlbumDialog_sort";
    private const string Key_Filter = "memberChangeAlbumDialog_filter";
    private const string Key_Order = "memberChangeAlbumDialog_order";
    /// <summary>
    /// Holds the character count seen at the last load, so that loadSortType can drop a saved
    /// filter once the master character list changes length.
    /// </summary>
    private const string Key_Charactor_CountAlbum = "memberChangeDialogAlbum _Charactor_Count";

    #region 変数
    private string m_tagName;

    private UIDialogSelectActorMain m_scrollView;
    private UIDialogCardSort m_dialogSort;
    private List<int> m_displayMasterList;
    private List<int> m_displayList;

    // 置き換えるもの
    protected System.Action<int> m_selectFinishDel;
    protected System.Action m_finishDel;
    private List<MEventBoostCardObject> m_eventBoostCardObjectList;

    /// <summary>
    /// Passed to the sort dialog on every opening as the list of sort types to grey out.
    /// </summary>
    private readonly List<SortFilterCommon.SortType> GreyOutTypeList = new List<SortFilterCommon.SortType>
    {
        SortFilterCommon.SortType.CardLevel,
        SortFilterCommon.SortType.StarSkillLevel,
        SortFilterCommon.SortType.CardIntimacy,
        SortFilterCommon.SortType.GetDate,
        SortFilterCommon.SortType.SpecialTrainingLevel,
        SortFilterCommon.SortType.Total,
        SortFilterCommon.SortType.Comedy,
        SortFilterCommon.SortType.Action,
        SortFilterCommon.SortType.Serious
    };

    /// <summary>
    /// Fixed filters used only to build m_displayMasterList, so the master list ignores the user's
    /// saved filter and serves as the full set for sorting and for counts.
    /// </summary>
    private readonly List<SortFilterCommon.FilterType> DisplayFilter = new List<SortFilterCommon.FilterType>()
    {
        SortFilterCommon.FilterType.NonOthers,
        SortFilterCommon.FilterType.NonGuest
    };

    // ソート&フィルタ
    private SortFilterCommon.SortType m_sortType = SortFilterCommon.SortType.Rarity;
    /// <summary>
    /// These defaults are used by Additional, then overwritten from storage by loadSortType on each
    /// In.
    /// </summary>
    private SortFilterCommon.OrderType m_currentOrderType = SortFilterCommon.OrderType.Ascending;
    private SortFilterCommon.FilterData m_filterData = new SortFilterCommon.FilterData();
    private SortFilterCommon.FilterData m_filterDataInit = new SortFilterCommon.FilterData();

    #endregion

    #region メソッド
    /// <summary>
    /// 追加
    /// </summary>
    public virtual void Additional<T>(System.Action<int> selectFinishDel, System.Action finishDel, string tagName) where T : UIDialogSelectActorMain
    {
        // Additional must run before In: it stores the callbacks, takes the scroll view component
        // of type T from ui, and builds the master list.
        m_selectFinishDel = selectFinishDel;
        m_finishDel = finishDel;
        m_tagName = tagName;
        m_scrollView = ui.GetComponent<T>();
        m_scrollView.TagName = tagName;
        m_scrollView.scrollViewCamera.FastScrollView();
        m_scrollView.linkItem.SetLayerChildren(AppUIManager.GetLayer(App.UI.MainScrollView));
        m_scrollView.blankText.text = SysString.GetDialog(FixedStringAppStringDialog.ID.Di_BlankText_Member);
        m_filterDataInit.commonFilterData.filterTypeList = DisplayFilter;
        // Because loadSortType has not run yet, this master list uses the field defaults,
        // Ascending by Rarity, together with DisplayFilter.
        m_displayMasterList = AlbumSortFilterManager.SortFilter(m_currentOrderType, m_sortType, m_filterDataInit);

        // ボタン
        var sortEvent   = AppClickSoundEventClick.Get(m_scrollView.SortCollider.gameObject);
        var upDownEvent = AppClickSoundEventClick.Get(m_scrollView.UpDownCollider.gameObject);
        // Handlers are added with +=, so they fire on each tap of the sort and up-down colliders.
        sortEvent.onClick   += pressSort;
        upDownEvent.onClick += pressUpDown;
    }

    /// <summary>
    /// イン
    /// </summary>
    public void In(List<MEventBoostCardObject> eventBoostCardObjectList = null)
    {
        // Awake adds a CardIconAlbamManager when none exists, which is what this assertion relies
        // on.
        App.Assert(MonoSingleton<CardIconAlbamManager>.Instance != null, "カードマネージャーのインスタンスがnull");
        m_eventBoostCardObjectList = eventBoostCardObjectList;

        // Loads the saved settings first, so the labels, the display list and the manager start
        // all use them.
        loadSortType();
        m_scrollView.SetLabelSortFilter(m_sortType, m_filterData);
        gameObject.SetActive(true);

        setDisplayList();
        // base.In is only called from the callback handed to OnStart, and only after sort has
        // rebuilt the list and updated the labels.
        MonoSingleton<CardIconAlbamManager>.Instance.OnStart(
            m_scrollView.linkItem.transform,
            m_displayMasterList,
            m_scrollView.scrollViewCamera,
            m_sortType,
            m_filterData,
            onClick,
            onLongTap,
            null,
            m_tagName,
            () =>
            {
                sort();
                beforeIn();
                base.In(null, null);
            },
            eventBoostCardObjectList,
            false);
    }


    /// <summary>
	///アウト
	/// </summary>
    /// <param name="finishDel">Finish削除</param>
    /// <param name="updateDel">Update削除</param>
    public override void Out(GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null)
    {
        // Wraps the caller's callback so that settings are saved and the icon manager is ended
        // before finishDel runs, when the base Out invokes it.
        var endGODel = new GameObjectDelegate((go) =>
        {
            saveSortType();
            MonoSingleton<CardIconAlbamManager>.Instance.OnEnd();

            if (finishDel != null)
            {
                finishDel(go);
            }
        });
        base.Out(endGODel, updateDel);
    }

    #region Sort&Filter
    private void setDisplayList()
    {
        // Sorts and filters the master list with the user's order, type and filter, and passes
        // along the boost card list given to In.
        m_displayList = AlbumSortFilterManager.SortFilter(m_currentOrderType, m_sortType, m_filterData, m_eventBoostCardObjectList, false, m_displayMasterList);
    }

    private void Awake()
    {
        if (MonoSingleton<CardIconAlbamManager>.Instance == null)
        {
            gameObject.AddComponent<CardIconAlbamManager>();
        }
    }

    /// <summary>
    /// Rebuilds the display list and pushes it to the icon manager. The order sprite shows
    /// Descending. The have label shows shown against master counts, for example 12 of 40. The
    /// blank text appears only when nothing is shown.
    /// </summary>
    void sort()
    {
        setDisplayList();
        MonoSingleton<CardIconAlbamManager>.Instance.OnSort(m_displayList, m_sortType, m_filterData);
        m_scrollView.SetOrderSprite(m_currentOrderType == SortFilterCommon.OrderType.Descending);
        m_scrollView.SetHaveLabel(m_displayList.Count, m_displayMasterList.Count);
        m_scrollView.blankText.gameObject.SetActive(m_displayList.Count == 0);
    }

    void loadSortType()
    {
        // If the stored count differs from the current length, for example stored 50 and now 52,
        // the saved filter is deleted and GetObject falls back to a new FilterData. On first use
        // the default equals charaLength, so nothing is deleted.
        var charaLength = SysMaster.Instance.m_chara.Length;
        var savedLength = AppGlobalManager.GetInt(Key_Charactor_CountAlbum, charaLength);
        if (charaLength != savedLength)
        {
            AppGlobalManager.DeleteObject(Key_Filter);
        }
        // The current count is written back each time, so a change clears the filter only once.
        AppGlobalManager.SetInt(Key_Charactor_CountAlbum, charaLength);
        // When a key is missing, the defaults are Rarity and Ascending, matching the field
        // initialisers.
        m_sortType = (SortFilterCommon.SortType)AppGlobalManager.GetInt(Key_Sort, (int)SortFilterCommon.SortType.Rarity);
        m_filterData = (SortFilterCommon.FilterData)AppGlobalManager.GetObject(Key_Filter, new SortFilterCommon.FilterData());
        m_currentOrderType = (SortFilterCommon.OrderType)AppGlobalManager.GetInt(Key_Order, (int)SortFilterCommon.OrderType.Ascending);
    }

    void saveSortType()
    {
        // saveSortType is called only from Out's end callback, so changes made while the dialog is
        // open are kept only when it closes through Out.
        AppGlobalManager.SetInt(Key_Sort, (int)m_sortType);
        AppGlobalManager.SetObject(Key_Filter, m_filterData);
        AppGlobalManager.SetInt(Key_Order, (int)m_currentOrderType);
    }

    #endregion

    #region 入力イベント
    void pressSort(GameObject go)
    {
        inSortDialog();
    }

    void pressUpDown(GameObject go)
    {
        // Ascending becomes Descending, and any other value becomes Ascending, before the list is
        // re-sorted.
        var order = (m_currentOrderType == SortFilterCommon.OrderType.Ascending);
        m_currentOrderType = order ? SortFilterCommon.OrderType.Descending : SortFilterCommon.OrderType.Ascending;
        sort();
    }

    void inSortDialog()
    {
        // The sort dialog is created once and reused. Its callback updates the labels, stores the
        // new type and filter, then re-sorts.
        if (m_dialogSort == null)
        {
            m_dialogSort = UIDialogManager.CreateCardSort(null, (sortType, filterData) =>
            {
                m_scrollView.SetLabelSortFilter(sortType, filterData);
                m_sortType = sortType;
                m_filterData = filterData;
                sort();
            }, App.UI.Fore, m_tagName);
        }
        m_dialogSort.In(m_sortType, GreyOutTypeList, m_filterData);
    }

    void onLongTap(int card_id)
    {
        // Without a boost list, or when the card is not in it, the detail dialog opens with
        // SeasonBadge.None. Otherwise the card's boost_type is cast to a badge.
        if(m_eventBoostCardObjectList != null)
        {
            var boostCardObject = SysMaster.GetBoostCardObject(m_eventBoostCardObjectList, card_id);
            if (boostCardObject != null)
            {
                inCardDetailDialog(card_id, (UICardIcon.SeasonBadge)boostCardObject.boost_type);
                return;
            }
        }
        inCardDetailDialog(card_id);
    }

    void inCardDetailDialog(int card_id, UICardIcon.SeasonBadge seasonBadge = UICardIcon.SeasonBadge.None)
    {
        StaticDialog.CardDetail_InAlbumCard(card_id, null, null, seasonBadge);
    }

    #endregion
    /// <summary>
    /// 表示する前
    /// </summary>
    private void beforeIn() { }

    /// <summary>
    /// タップしたら
    /// </summary>
    virtual protected void onClick(int card_id) { }

    #endregion
}
