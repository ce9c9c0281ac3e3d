/*
 * Base class for dialogs that pick a card for a unit slot. Additional is called once to bind the
 * UIDialogSelectActorMain view and the sort and order buttons. Each In call records the card being
 * replaced, the unit type and the slot number, restores the saved sort, filter and order for that
 * unit type, and builds the greyed-out and selectable card lists. It then starts CardIconManager
 * with a callback that sorts, runs the subclass beforeIn hook and then calls UIDialog.In through
 * equ. Out saves the sort settings, ends CardIconManager and, for favorite units, changes the menu
 * background.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Comm.Core.Api.GenericObjects.Master;
using Comm.Core.Api.GenericObjects.Master.MChara;
using Comm.Core.Api.GenericObjects.Master.MEventBoostCard;
using Comm.Core.Api.GenericObjects.User.UCard;

/// <summary>
///メンバー変更ダイアログ基底クラス
/// </summary>
public class UIDialogMemberChange : UIDialog
{
    //-----定数//-----
    public const int SelectNone = -1;

    //-----レイヤー名//-----
    protected const string LayerStr = "MainScrollView";

    //保存は全部同じキャラ数前提で一箇所だけ
    private const string Key_Charactor_Count = "memberChangeDialog_Charactor_Count";
    //キーの保存名
    private const string PathLessonSort   = "memberChangeDialog_lesson_sort";
    /// <summary>
    /// getDefaultSortType deletes all four *Filter keys together when the character count changes;
    /// the sort and order keys are kept.
    /// </summary>
    private const string PathLessonFilter = "memberChangeDialog_lesson_filter";
    private const string PathLessonOrder  = "memberChangeDialog_lesson_order";

    private const string PathPerformanceSort   = "memberChangeDialog_performance_sort";
    private const string PathPerformanceFilter = "memberChangeDialog_performance_filter";
    private const string PathPerformanceOrder  = "memberChangeDialog_performance_order";

    private const string PathFavoriteSort   = "memberChangeDialog_favorite_sort";
    private const string PathFavoriteFilter = "memberChangeDialog_favorite_filter";
    private const string PathFavoriteOrder  = "memberChangeDialog_favorite_order";

    private const string PathWorkSort   = "memberChangeDialog_work_sort";
    private const string PathWorkFilter = "memberChangeDialog_work_filter";
    private const string PathWorkOrder  = "memberChangeDialog_work_order";
    //-----コンポーネント//-----
    protected UIDialogSelectActorMain eqt;
    /// <summary>
    /// ソートダイアログ
    /// </summary>
    protected UIDialogCardSort m_dialogSort;

    //-----ソート関連//-----
    /// <summary>
    /// ソートタイプ
    /// </summary>
    protected SortFilterCommon.SortType m_sortType = SortFilterCommon.SortType.Rarity;
    /// <summary>
    /// フィルタ
    /// </summary>
    protected SortFilterCommon.FilterData m_filterData = new SortFilterCommon.FilterData();
    /// <summary>
    /// フィルタタイプ
    /// </summary>
    protected SortFilterCommon.FilterType m_filterType;
    /// <summary>
    /// 変更対象のカード
    /// </summary>
    protected UCardObject m_u_card;
    /// <summary>
    /// キャラクター選択した際の戻り値デリゲート
    /// </summary>
    protected Action<long> m_selectFinishDel;
    protected Action m_finishDel;
    /// <summary>
    /// Passed to CardIconManager.OnStart and to the sort dialog, and set on the view in Additional.
    /// </summary>
    protected string m_tagName;
    /// <summary>
    /// 現在のオーダータイプ
    /// </summary>
    protected SortFilterCommon.OrderType m_currentOrderType;
    /// <summary>
    /// ソートの基準になるユニットタイプ
    /// </summary>
    protected Sys.UnitType m_unitType;
    //ソートの基準になっているユニットタイプのpositionを入れといてあげる
    protected int m_unitNumber;
    /// <summary>
    /// リーダーのカード
    /// </summary>
    protected UCardObject m_currentLeadCardNum = null;
    /// <summary>
    /// イベントブーストオブジェクト
    /// </summary>
    protected List<MEventBoostCardObject> m_eventBoostCardObjectList;
    /// <summary>
    /// ブーストパラメータ
    /// </summary>
    protected bool m_isBoostParam;
    /// <summary>
    /// One filter per unit type. The filterData property picks the filter for m_unitType, and any
    /// other unit type uses m_filterData.
    /// </summary>
    private SortFilterCommon.FilterData m_lessonFilter = new SortFilterCommon.FilterData();
    private SortFilterCommon.FilterData m_performanceFilter = new SortFilterCommon.FilterData(); 
    private SortFilterCommon.FilterData m_favoriteFilter = new SortFilterCommon.FilterData();
    private SortFilterCommon.FilterData m_workFilter = new SortFilterCommon.FilterData();

    //-----カードデータ群//-----

    //灰色になるカードデータ
    protected List<UCardObject> m_grayedOutList;
    //表示されるカードデータ
    protected List<UCardObject> m_displayList;
    //灰色にならないカードデータ
    protected List<UCardObject> m_nonGrayedOutList;
    /// <summary>
    /// 選択して置き換え対象のカードオブジェクトのリスト
    /// </summary>
    protected List<UCardObject> m_u_cards_set = new List<UCardObject>();

    //----------

    //初回時のみ呼ばれる
    public virtual void Additional<T>(Action<long> selectFinishDel, Action finishDel, string tagName) where T : UIDialogSelectActorMain
    {
        // Stores the callbacks and tag name that later In calls and the sort dialog use.
        m_selectFinishDel = selectFinishDel;
        m_finishDel = finishDel;
        m_tagName = tagName;
        // The view is found as the generic T and kept as its base type, so every later call goes
        // through UIDialogSelectActorMain.
        eqt = ((UIDialogSelectActorMain)ui.GetComponent<T>());
        eqt.TagName = tagName;
        eqt.scrollViewCamera.FastScrollView();
        // Moves linkItem's children onto the MainScrollView layer named by LayerStr.
        CommonExtensions.SetLayerChildren(eqt.linkItem, LayerMask.NameToLayer(LayerStr), false);

        //カードがない場合のメッセージ追加
        eqt.blankText.text = SysString.GetDialog(FixedStringAppStringDialog.ID.Di_BlankText_Member);
        var sortButton   = AppClickSoundEventClick.Get(eqt.SortCollider.gameObject);
        var upDownButton = AppClickSoundEventClick.Get(eqt.UpDownCollider.gameObject);
        // The handlers are added with +=, so each call of Additional adds another subscription;
        // this is why it is meant to run only once per dialog.
        sortButton.onClick   += pressSort;
        upDownButton.onClick += pressUpDown;
    }

    /// <summary>
    /// A card number of 0 or less, such as SelectNone (-1), is treated as no card and passed on as
    /// null.
    /// </summary>
    public void In(long selectCardNum,
                   Sys.UnitType unitType,
                   int unitNumber,
                   GameObjectDelegate finishDel = null,
                   GameObjectDelegate updateDel = null,
                   bool isLead = false,
                   List<MEventBoostCardObject> eventBoostCardObjectList = null,
                   bool isBoostParam = false)
    {
        UCardObject selectCardObject = null;
        if (selectCardNum > 0)
        {
            selectCardObject = SysUser.GetCardObject(selectCardNum);
        }
        In(selectCardObject, unitType, unitNumber, finishDel, updateDel, isLead, eventBoostCardObjectList, isBoostParam);
    }

    public void In(UCardObject selectCardNum,
                   Sys.UnitType unitType,
                   int unitNumber,
                   GameObjectDelegate finishDel = null,
                   GameObjectDelegate updateDel = null,
                   bool isLead = false,
                   List<MEventBoostCardObject> eventBoostCardObjectList = null,
                   bool isBoostParam = false)
    {
        // These fields must be set before getDefaultSortType and the filterData property run,
        // because both depend on m_unitType.
        m_eventBoostCardObjectList = eventBoostCardObjectList;
        m_isBoostParam = isBoostParam;
        m_u_card = selectCardNum;
        m_unitType = unitType;
        m_unitNumber = unitNumber;

        getDefaultSortType(m_unitType);
        // The label shows the filter for the current unit type, restored just above.
        eqt.SetLabelSortFilter(m_sortType, filterData);
        App.Assert(MonoSingleton<CardIconManager>.Instance != null, "カードマネージャーのインスタンスがnull");
        this.gameObject.SetActive(true);

        // setSetList must run before getGreyedOutList, which reads m_currentLeadCardNum.
        // m_displayList must also exist before getNonGreyedOutList subtracts the greyed list from
        // it.
        setSetList(m_unitType, m_unitNumber);
        m_grayedOutList = getGreyedOutList(isLead);
        m_displayList = getDisplayList();
        m_nonGrayedOutList = getNonGreyedOutList();
        List<UCardObject> viewList = getViewList();

        //所持カードを全てリストに入れる
        List<UCardObject> u_card = new List<UCardObject>();
        // CardIconManager is given every owned card; the greyed-out list and the sort decide how
        // each one is shown.
        u_card.AddRange(SysUser.Instance.u_card);

        // Alongside the card lists, the leader card goes in as a one-element list and the current
        // unit members (m_u_cards_set) are passed as well.
        MonoSingleton<CardIconManager>.Instance.OnStart(eqt.linkItem.transform,
                                        //  リスト
                                        u_card,
                                        //ソートタイプ
                                        m_sortType,
                                        //  フィルタ
                                        m_filterData,
                                        eqt.scrollViewCamera, onClick,
                                        onLongTap,
                                        m_tagName,
                                        () =>
                                        {
                                            // The order matters: the list is sorted and the
                                            // subclass state is prepared in beforeIn before equ
                                            // calls UIDialog.In to show the dialog.
                                            sort();
                                            beforeIn();
                                            equ(finishDel, updateDel);
                                        },
                                        m_grayedOutList,
                                        null,
                                        null,
                                        new List<UCardObject> { m_currentLeadCardNum },
                                        m_u_cards_set, null, null,
                                        getSameList(),
                                        null, null,
                                        eventBoostCardObjectList, isBoostParam);
    }

    public override void Out(GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null)
    {
        // Wraps the caller's finish delegate. The settings are saved and CardIconManager is ended
        // before that delegate runs, and the background change runs after it.
        GameObjectDelegate f = (go) =>
        {
            saveSortFilterType(m_unitType);
            MonoSingleton<CardIconManager>.Instance.OnEnd();
            if (finishDel != null)
            {
                finishDel(go);
            }

            bgChange();
        };

        base.Out(f, updateDel);
    }

    private void Awake()
    {
        // If no CardIconManager instance exists yet, one is added to this dialog's own GameObject.
        if (MonoSingleton<CardIconManager>.Instance == null)
        {
            gameObject.AddComponent<CardIconManager>();
        }

    }

    /// <summary>
    /// 現在のソートタイプに基づいてソートし、各要素の配置などを行う
    /// </summary>
    protected virtual void sort()
    {
        // The order sprite shows descending exactly when m_currentOrderType is Descending.
        eqt.SetOrderSprite(m_currentOrderType == SortFilterCommon.OrderType.Descending);

        // The view list is rebuilt on every sort, so a changed order, sort type or filter takes
        // effect; greyed-out cards always come after selectable ones.
        List<UCardObject> viewList = getViewList();
        MonoSingleton<CardIconManager>.Instance.OnSort(viewList, getSortType(m_unitType, m_unitNumber), filterData, true);

        // 所持数ラベルをセット
        eqt.SetHaveLabel(viewList.Count);
        // The blank message is visible only when filtering leaves no cards.
        eqt.blankText.gameObject.SetActive(viewList.Count == 0);
    }

    /// <summary>
    /// 現在のソートタイプを返す
    /// </summary>
    protected SortFilterCommon.SortType getSortType(Sys.UnitType unitType, int unitNumber)
    {
        // Both parameters are ignored: the same m_sortType is returned for every unit type and
        // slot.
        return m_sortType;
    }

    protected SortFilterCommon.FilterData filterData
    {
        get
        {
            // For example, with m_unitType Lesson a filter chosen in the sort dialog lands in
            // m_lessonFilter and leaves the Performance filter untouched.
            switch (m_unitType)
            {
                case Sys.UnitType.Lesson:
                    return m_lessonFilter;
                case Sys.UnitType.Performance:
                    return m_performanceFilter;
                case Sys.UnitType.Favorite:
                    return m_favoriteFilter;
                case Sys.UnitType.Work:
                    return m_workFilter;
                default:
                    return m_filterData;
            }
        }
        set
        {
            switch (m_unitType)
            {
                case Sys.UnitType.Lesson:
                    m_lessonFilter = value;
                    break;
                case Sys.UnitType.Performance:
                    m_performanceFilter = value;
                    break;
                case Sys.UnitType.Favorite:
                    m_favoriteFilter = value;
                    break;
                case Sys.UnitType.Work:
                    m_workFilter = value;
                    break;
                default:
                    m_filterData = value;
                    break;
            }
        }
    }

    /// <summary>
    /// Opens the sort dialog; its OK callback applies and re-sorts.
    /// </summary>
    protected virtual void pressSort(GameObject go)
    {
        inSortDialog();
    }

    protected void pressUpDown(GameObject go)
    {
        // Any value other than Ascending becomes Ascending. The list is re-sorted right away; the
        // new order is stored only in Out.
        if (m_currentOrderType == SortFilterCommon.OrderType.Ascending)
        {
            m_currentOrderType = SortFilterCommon.OrderType.Descending;
        }
        else
        {
            m_currentOrderType = SortFilterCommon.OrderType.Ascending;
        }
        sort();
    }

    //--- ソートタイプ入出力 ---//

    /// <summary>
    /// 前回使用したソートタイプを読み込む
    /// </summary>
    private void getDefaultSortType(Sys.UnitType unitType)
    {
        // キャラクター数が変わったらフィルターをリセット
        int charaCount = SysMaster.Instance.m_chara.Length;
        // The current count is the default, so on first use nothing is deleted. For example, a
        // stored 30 with 32 characters now deletes the four filter keys and then stores 32.
        int oldCount = AppGlobalManager.GetInt(Key_Charactor_Count, charaCount);
        if(charaCount != oldCount)
        {
            AppGlobalManager.DeleteObject(PathLessonFilter);
            AppGlobalManager.DeleteObject(PathPerformanceFilter);
            AppGlobalManager.DeleteObject(PathFavoriteFilter);
            AppGlobalManager.DeleteObject(PathWorkFilter);
        }
        AppGlobalManager.SetInt(Key_Charactor_Count, charaCount);

        // These initial values are used unchanged for unit types outside the four cases below.
        var sortTypeInt = 3;
        var filterInt   = (object)null;
        var orderTypeInt = 0;

        switch (unitType)
        {
            case Sys.UnitType.Lesson:
                // The default sort value is 4 for Lesson and 3 for the other three unit types; the
                // default order is 0 for all four.
                sortTypeInt  = AppGlobalManager.GetInt(PathLessonSort, 4);
                filterInt    = AppGlobalManager.GetObject(PathLessonFilter, new SortFilterCommon.FilterData());
                orderTypeInt = AppGlobalManager.GetInt(PathLessonOrder, 0);
                break;
            case Sys.UnitType.Performance:
                sortTypeInt  = AppGlobalManager.GetInt(PathPerformanceSort, 3);
                filterInt    = AppGlobalManager.GetObject(PathPerformanceFilter, new SortFilterCommon.FilterData());
                orderTypeInt = AppGlobalManager.GetInt(PathPerformanceOrder, 0);
                break;
            case Sys.UnitType.Favorite:
                sortTypeInt  = AppGlobalManager.GetInt(PathFavoriteSort, 3);
                filterInt    = AppGlobalManager.GetObject(PathFavoriteFilter, new SortFilterCommon.FilterData());
                orderTypeInt = AppGlobalManager.GetInt(PathFavoriteOrder, 0);
                break;
            case Sys.UnitType.Work:
                sortTypeInt  = AppGlobalManager.GetInt(PathWorkSort, 3);
                filterInt    = AppGlobalManager.GetObject(PathWorkFilter, new SortFilterCommon.FilterData());
                orderTypeInt = AppGlobalManager.GetInt(PathWorkOrder,   0);
                break;
        }
        // The stored ints are cast straight to the enums with no range check.
        m_sortType       = (SortFilterCommon.SortType) sortTypeInt;
        // Goes through the property, so the filter lands in the field for the current unit type.
        this.filterData  = (SortFilterCommon.FilterData) filterInt;
        m_currentOrderType = (SortFilterCommon.OrderType) orderTypeInt;
    }

    /// <summary>
    /// 現在使用しているソートタイプを保存する
    /// </summary>
    private void saveSortFilterType(Sys.UnitType unitType)
    {
        var pathSort  = string.Empty;
        var pathFilter = string.Empty;
        var pathOrder = string.Empty;

        switch (unitType)
        {
            case Sys.UnitType.Lesson:
                pathSort  = PathLessonSort;
                pathFilter = PathLessonFilter;
                pathOrder = PathLessonOrder;
                break;
            case Sys.UnitType.Performance:
                pathSort = PathPerformanceSort;
                pathFilter = PathPerformanceFilter;
                pathOrder = PathPerformanceOrder;
                break;
            case Sys.UnitType.Favorite:
                pathSort = PathFavoriteSort;
                pathFilter = PathFavoriteFilter;
                pathOrder = PathFavoriteOrder;
                break;
            case Sys.UnitType.Work:
                pathSort = PathWorkSort;
                pathFilter = PathWorkFilter;
                pathOrder = PathWorkOrder;
                break;
            default:
                // Nothing is saved for other unit types, which matches getDefaultSortType reading
                // no keys for them.
                return; // その他はセーブ対象外
        }
        // The values written here are read back by getDefaultSortType on the next In for the same
        // unit type.
        AppGlobalManager.SetInt(pathSort, (int)m_sortType);
        AppGlobalManager.SetObject(pathFilter, this.filterData);
        AppGlobalManager.SetInt(pathOrder, (int)m_currentOrderType);
    }

    /// <summary>
    /// 選択してセットするカードナンバーのリストを配列としてセットする
    /// </summary>
    protected void setSetList(Sys.UnitType unitType, int unitNumber)
    {
        System.Nullable<long>[] numbers = null;
        // Cleared on every call, so cards from a previously shown unit do not remain. If
        // GetUnitArray returns null, the method returns with the list empty and
        // m_currentLeadCardNum unchanged.
        m_u_cards_set.Clear();

        numbers = SysUser.GetUnitArray(unitType, unitNumber);
        if (numbers == null) return;

        // 番号でカードを取得
        var len = numbers.Length;
        for (int i = 0; i < len; i++)
        {
            var number = numbers[i];
            const int Lead = 0;
            // Work units have no leader slot: every non-null entry becomes a member. For other
            // types, index 0 is the leader. For example, [10, null, 12] for Lesson gives leader
            // card 10 and members [12].
            if (unitType == Sys.UnitType.Work)
            {
                if (number != null) m_u_cards_set.Add(SysUser.GetCardObject(number.Value));

            }
            else
            {
                if (i == Lead && number == null)
                {
                    m_currentLeadCardNum = null;
                }
                else if (i == Lead)
                {
                    m_currentLeadCardNum = SysUser.GetCardObject(number.Value);
                }
                else if (number != null)
                {
                    m_u_cards_set.Add(SysUser.GetCardObject(number.Value));
                }
            }

        }
    }

    /// <summary>
    /// 所持カードのカードオブジェクトを取得する
    /// </summary>
    protected virtual List<UCardObject> getDisplayList()
    {
        // Returns a new list holding every owned card; if the user has no card array, the list is
        // empty.
        var cardObjectList = new List<UCardObject>();

        //ユーザーが持っているカードの枚数が0の場合
        if (SysUser.Instance.u_card == null)
        {
            return cardObjectList;
        }

        var cardLength = SysUser.Instance.u_card.Length;
        for (int i = 0; i < cardLength; i++)
        {
            var card = SysUser.Instance.u_card[i];
            cardObjectList.Add(card);
        }
        return cardObjectList;
    }

    /// <summary>
    /// 灰色で選択できないカードを配置する
    /// </summary>
    protected virtual List<UCardObject> getGreyedOutList(bool isLead)
    {
        // Starts from the other-cards list and adds the card being replaced, so that card cannot
        // be picked as its own replacement.
        var CardObjectList = SysUser.GetOthersList();
        if (m_u_card != null)
        {
            CardObjectList.Add(m_u_card);
        }

        if (m_unitType == Sys.UnitType.Lesson)
        {
            // リーダー変更時にリーダーサブステータスに関わるカードの確定表示
            if (isLead == false && m_u_card != null)
            {
                var masterCard = SysMaster.GetCardObject(m_u_card.card_id);

                // The unit number is compared directly with the card's master attr_type. For
                // example, with unit 2 and a card of attr_type 1 the two do not match, so the
                // current leader is greyed out as well.
                bool isNotMatchAttr = (masterCard.attr_type != m_unitNumber);

                bool isActionLessonUnit = (m_unitNumber == 1 ||
                                            m_unitNumber == 2 ||
                                            m_unitNumber == 3);

                if (isActionLessonUnit && isNotMatchAttr && m_currentLeadCardNum != null)
                {
                    CardObjectList.Add(m_currentLeadCardNum);
                }
            }

            if (isLead)
            {
                var unitLeadList = new List<UCardObject>();
                // Unit numbers 1, 2 and 3 map to Comedy, Action and Serious; any other number adds
                // no cards.
                switch (m_unitNumber) //変更対象のカードの属性
                {
                    case 1:
                        unitLeadList = SysUser.GetAttrList(Sys.AttrType.Comedy);
                        break;
                    case 2:
                        unitLeadList = SysUser.GetAttrList(Sys.AttrType.Action);
                        break;
                    case 3:
                        unitLeadList = SysUser.GetAttrList(Sys.AttrType.Serious);
                        break;
                }

                CardObjectList.AddRange(unitLeadList);
            }
        }

        //お気に入りスロットの場合、仮入れ時にdisableになったキャラを
        //お気にいりキャラクターリストに含めないようにする
        if (m_unitType == Sys.UnitType.Favorite)
        {
            // Only when no card is being replaced: every card currently in favorite unit 1 is
            // greyed out.
            if (m_u_card == null)
            {
                var nums = SysUser.GetUnitArray(Sys.UnitType.Favorite, 1);
                var nLength = nums.Length;
                for (int i = 0; i < nLength; i++)
                {
                    var card = nums[i];
                    if (card != null)
                    {
                        var cardObject = SysUser.GetCardObject(card.Value);
                        CardObjectList.Add(cardObject);
                    }
                }
            }
        }

        // 重複して登録されたくないので、一旦格納
        var work = new List<UCardObject>();
        // Removes duplicates by card_no and keeps the first occurrence. For example, cards with
        // card_no [5, 7, 5] become [5, 7].
        int cnt = CardObjectList.Count;
        for (int i = 0; i < cnt; i++)
        {
            bool isTmp = true;
            var target_card_no = CardObjectList[i].card_no;
            int workCnt = work.Count;
            for (int j = 0; j < workCnt; j++)
            {
                var work_card_no = work[j].card_no;
                if (work_card_no == target_card_no)
                {
                    isTmp = false;
                    break;
                }
            }

            if (isTmp)
            {
                work.Add(CardObjectList[i]);
            }
        }

        return work;
    }

    /// <summary>
    /// 灰色で選択できないカード以外のカードを配置する
    /// </summary>
    protected virtual List<UCardObject> getNonGreyedOutList()
    {
        var viewableCardObjectList = new List<UCardObject>();
        viewableCardObjectList.AddRange(m_displayList);
        // Removal uses List.Contains on the greyed-out list, which matches by the type's equality
        // rather than by the card_no comparison used in getGreyedOutList.
        viewableCardObjectList.RemoveAll(m_grayedOutList.Contains);
        return viewableCardObjectList;
    }

    /// <summary>
    /// ソート前に全体で呼ばれるメソッド
    /// </summary>
    /// <returns></returns>
    protected virtual List<UCardObject> getViewList()
    {
        // 灰色になるカードとならないカードに、それぞれソートをかける
        var grayedOutList =  CardSortFilterManager.SortFilter(m_grayedOutList, m_currentOrderType, m_sortType, filterData, m_eventBoostCardObjectList, m_isBoostParam);
        // Both lists are sorted with the same order, sort type, filter and boost settings;
        // appending the greyed-out list puts the selectable cards first.
        var nonGrayedOutList = CardSortFilterManager.SortFilter(m_nonGrayedOutList, m_currentOrderType, m_sortType, filterData, m_eventBoostCardObjectList, m_isBoostParam);

        // 最終的な一覧には、選択できる方を前にもち込むための調整
        nonGrayedOutList.AddRange(grayedOutList);

        // 一覧をコピーする
        var viewableCardObjectList = new List<UCardObject>();

        // The copy gives callers a list distinct from the one SortFilter returned.
        int cntViewList = nonGrayedOutList.Count;
        for (int i = 0; i < cntViewList; i++)
        {
            var sortCard = nonGrayedOutList[i];
            viewableCardObjectList.Add(sortCard);
        }
        return viewableCardObjectList;
    }

    /// <summary>
    /// ソート前に個別で呼ばれるメソッド
    /// </summary>
    /// <returns></returns>
    protected virtual List<UCardObject> getSameList()
    {
        // Returns null, so CardIconManager gets no same-card list unless a subclass overrides
        // this.
        return null;
    }

    /// <summary>
    /// ソートダイアログを表示する
    /// </summary>
    protected virtual void inSortDialog()
    {
        // The sort dialog is created once and reused. Its OK callback updates the labels,
        // m_sortType and the filter for the current unit type, then re-sorts; nothing is saved
        // until Out.
        if (m_dialogSort == null)
        {
            m_dialogSort = UIDialogManager.CreateCardSort(null, (sortType, filterData) =>
            {
                // OKボタン
                eqt.SetLabelSortFilter(sortType, filterData);
                m_sortType = sortType;
                this.filterData = filterData;
                sort();
            },
            App.UI.Fore, m_tagName);
        }

        // The sort types offered depend on the unit: Lesson and Favorite get four, Performance
        // gets one, and other units get an empty list.
        var sortTypes = new List<SortFilterCommon.SortType>();

        switch (m_unitType)
        {
            case Sys.UnitType.Lesson:
            case Sys.UnitType.Favorite:
                sortTypes.Add(SortFilterCommon.SortType.Total);
                sortTypes.Add(SortFilterCommon.SortType.Comedy);
                sortTypes.Add(SortFilterCommon.SortType.Action);
                sortTypes.Add(SortFilterCommon.SortType.Serious);
                break;
            case Sys.UnitType.Performance:
                sortTypes.Add(SortFilterCommon.SortType.CardIntimacy);
                break;
        }

        m_dialogSort.In(m_sortType, sortTypes, filterData);
    }

    /// <summary>
    /// カード詳細へ
    /// </summary>
    protected void inCardDetailDialog(UCardObject cardNum,
                                      GameObjectDelegate finishDel = null,
                                      System.Action updateDel = null,
                                      double? parameter_coefficient = null,
                                      UICardIcon.SeasonBadge seasonBadge = UICardIcon.SeasonBadge.None)
    {
          // Forwards all arguments unchanged to the static user-card detail dialog.
          StaticDialog.CardDetail_InUserCard(cardNum, finishDel, updateDel, parameter_coefficient, seasonBadge);
    }

    private void onLongTap(UCardObject u_card)
    {
        // Same badge logic as a tap in the compare view, but a null boost list simply shows no
        // badge. The coefficient string is parsed in the invariant culture, so "1.5" gives 1.5.
        if (m_eventBoostCardObjectList != null)
        {
            var boostCard = SysMaster.GetBoostCardObject(m_eventBoostCardObjectList, u_card.card_id);
            if(boostCard != null)
            {
                if(m_isBoostParam)
                {
                    inCardDetailDialog(u_card, null, null, double.Parse(boostCard.parameter_coefficient, System.Globalization.CultureInfo.InvariantCulture), (UICardIcon.SeasonBadge)boostCard.boost_type);
                }
                else
                {
                    inCardDetailDialog(u_card, null, null, null, (UICardIcon.SeasonBadge)boostCard.boost_type);
                }
            }
            else
            {
                inCardDetailDialog(u_card, null, null, null, UICardIcon.SeasonBadge.None);
            }
        }
        else
        {
            inCardDetailDialog(u_card, null, null, null, UICardIcon.SeasonBadge.None);
        }
    }


    private void bgChange()
    {
        // Only favorite units change the background; other unit types leave it as it is.
        if (m_unitType == Sys.UnitType.Favorite)
        {
            //　現在選択中のお気に入りユニットナンバーを取得。(ローカルストレージ)
            var unitNumber = AppGlobalManager.GetInt("MypageMain_SelectCharaNumber", 0);

            long? cardNum;
            cardNum = null;
            // A stored selection of 0 to 4 picks card_no_1 to card_no_5; for example, 2 gives
            // card_no_3. Any other value leaves null, which falls back to card_no_1 below.
            switch (unitNumber)
            {
                case 0:
                    cardNum = SysUser.Instance.u_deck_favorite[0].card_no_1;
                    break;
                case 1:
                    cardNum = SysUser.Instance.u_deck_favorite[0].card_no_2;
                    break;
                case 2:
                    cardNum = SysUser.Instance.u_deck_favorite[0].card_no_3;
                    break;
                case 3:
                    cardNum = SysUser.Instance.u_deck_favorite[0].card_no_4;
                    break;
                case 4:
                    cardNum = SysUser.Instance.u_deck_favorite[0].card_no_5;
                    break;
            }

            // 現在選択中キャラがなければ、カード枠１の値をカードナンバーに代入する
            if (cardNum == null)
            {
                cardNum = SysUser.Instance.u_deck_favorite[0].card_no_1;
            }

            // カードのキャラクターからチームタイプを決める
            UCardObject cardObj = SysUser.GetCardObject(cardNum.Value);
            MCharaObject charaObj = SysMaster.GetCharaObjectFromCardID(cardObj.card_id);
            Sys.TeamType setTeamType = Sys.TeamType.Spring;
            // The four season types and their Ensemble variants collapse to the season itself, and
            // Others maps to Spring; any unlisted value keeps the Spring default.
            switch ((Sys.TeamType)charaObj.team_type)
            {
                case Sys.TeamType.Others:
                case Sys.TeamType.Spring:
                case Sys.TeamType.SpringEnsemble:
                    setTeamType = Sys.TeamType.Spring;
                    break;
                case Sys.TeamType.Summer:
                case Sys.TeamType.SummerEnsemble:
                    setTeamType = Sys.TeamType.Summer;
                    break;
                case Sys.TeamType.Autumn:
                case Sys.TeamType.AutumnEnsemble:
                    setTeamType = Sys.TeamType.Autumn;
                    break;
                case Sys.TeamType.Winter:
                case Sys.TeamType.WinterEnsemble:
                    setTeamType = Sys.TeamType.Winter;
                    break;
            }

            // Applies the team type derived from the selected favorite card's character.
            MonoSingleton<StaticMenu>.Instance.BgChange(setTeamType, true);
        }
    }

    /// <summary>
    /// 表示前の処理
    /// </summary>
    protected virtual void beforeIn()
    {
    }

    /// <summary>
    /// カードを選択した時の処理
    /// </summary>
    /// <param name="cardNumber"></param>
    protected virtual void onClick(UCardObject cardNumber)
    {
    }
    
    /// <summary>
    /// 基底クラスのIn()を呼ぶ
    /// </summary>
    private void equ(GameObjectDelegate finishDel, GameObjectDelegate updateDel)
    {
        // Calls UIDialog.In, bypassing this class's own In overloads; it runs only from the
        // OnStart callback, after sort and beforeIn.
        base.In(finishDel, updateDel);
    }
}
