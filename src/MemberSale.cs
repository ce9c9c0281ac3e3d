/*
 * Drives a screen for picking up to 20 cards from two lists, member and storage, and selling them
 * for coin. MemberSale.Init fetches the storage list, then ScrollViewCtrlGroup wires the tabs,
 * sort buttons and click handlers around one SaleInfo. SaleInfo keeps the picks as two
 * index-aligned lists and totals their price from master tables. Every click, auto-select, clear,
 * profile change or finished sale goes through selectCard or onClear, which redraw frames, badges,
 * graying and tab counters. Leaving the screen plays the out animations, then release unloads
 * voice cue sheets and resets the shared managers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Comm.Core.Api.GenericObjects.Master.MCard;
using Comm.Core.Api.GenericObjects.Master.MChara;
using Comm.Core.Api.GenericObjects.User.UCard;
using UnityEngine;
using System.Linq;
using Comm.Core.Api.GenericObjects.User.UStatus;

/// <summary>
/// The SaleInfo instance set in the inspector is handed to ScrollViewCtrlGroup.Init, so both
/// objects read and change the same selection.
/// </summary>
public class MemberSale : MemberSortBtn
{
    public enum TabType //!< 管理人画面タブのタイプ
    {
        Member,
        Storage,
    }

    [Header("スクロールビュー制御グループ")]
    [SerializeField] private ScrollViewCtrlGroup m_scrollViewCtrlGroup;
    [Header("アニメーショングループ")]
    [SerializeField] private AnimatorGroup m_animatorGroup;
    [Header("退団情報")]
    [SerializeField] private SaleInfo m_saleInfo;

    /// <summary>
    /// Records each character id whose voice cue sheet voiceSet loaded, so release can remove those
    /// sheets again; a repeated id is recorded again.
    /// </summary>
    private List<int> m_voiceCharaIdList = new List<int>();

    /// <summary>
    /// Limit on picks across both tabs combined; SelectMaxFlag turns true when SelectCount reaches
    /// it, and the counter label shows it as the denominator, e.g. 7/20.
    /// </summary>
    private const int MaxSelectCardCount = 20;

    #region 退団情報
    /// <summary>
    /// Selection state for the sale. Each AddSelect appends one slot to both lists, the card on its
    /// own tab's list and null on the other, so index i of the two lists describes the same pick.
    /// Pick order is kept, which lets getHeadCharaId use slot 0 and saleCheck build an ordered card
    /// list.
    /// </summary>
    [Serializable]
    private class SaleInfo
    {
        [Header("コイン")]
        [SerializeField] private UILabel m_labelCoinNum;
        [Header("選択数")]
        [SerializeField] private UILabel m_labelCountNum;

        /// <summary>
        /// These are lookup keys, not prices: salePriceCoin writes the card's rarity here just
        /// before it reads BasicVal, LevelCoefficient or Exclusive, which use them as keys into the
        /// master sales tables.
        /// </summary>
        private int m_basicVal;
        private int m_levelCoefficient;
        private int m_exclusive;

        /// <summary>
        /// Running sum of salePriceCoin over the current picks; it is shown in the coin label and
        /// passed to the sale confirmation dialog.
        /// </summary>
        public int SaleCoin { get; private set; }
        public int SelectCount { get; private set; }
        public List<UCardObject> SelectUCardObjListMember
        {
            get;
            private set;
        }
        public List<UCardObject> SelectUCardObjListStorage
        {
            get;
            private set;
        }
        /// <summary>
        /// True from 20 picks up: 19 gives false, 20 gives true.
        /// </summary>
        public bool SelectMaxFlag { get { return MaxSelectCardCount <= SelectCount ? true : false; } }
        /// <summary>
        /// Character id of the card in slot 0, refreshed by getHeadCharaId after every add or
        /// remove; saleResult uses it to pick whose voice is played after a sale.
        /// </summary>
        public int saleVoiceCharaId;
        /// <summary>
        /// Reads basic_val from the data store, keyed by m_basicVal. A missing key raises
        /// App.Assert and returns 0, so the price falls back to the level term alone.
        /// </summary>
        private int BasicVal
        {
            get
            {
                var table = Comm.ApiCommManager.Instance.DataStoreReader.lowData.card.sales.basic_val;
                if (table.ContainsKey(m_basicVal))
                {
                    return table[m_basicVal];
                }

                App.Assert("basic_val KeyNotFaund");
                return 0;
            }
        }
        /// <summary>
        /// Per-level multiplier from level_coefficient, keyed by m_levelCoefficient. It has the
        /// same assert-and-0 fallback as BasicVal, which drops the level term from the price.
        /// </summary>
        private int LevelCoefficient
        {
            get
            {
                var table = Comm.ApiCommManager.Instance.DataStoreReader.lowData.card.sales.level_coefficient;
                if (table.ContainsKey(m_levelCoefficient))
                {
                    return table[m_levelCoefficient];
                }

                App.Assert("level_coefficient KeyNotFaund");
                return 0;
            }
        }
        /// <summary>
        /// Flat price from the exclusive table, keyed by m_exclusive; it is used only for cards
        /// whose character has chara_type 6. A missing key asserts and yields 0.
        /// </summary>
        private int Exclusive
        {
            get
            {
                var table = Comm.ApiCommManager.Instance.DataStoreReader.lowData.card.sales.exclusive;

                if (table.ContainsKey(m_exclusive))
                {
                    return table[m_exclusive];
                }

                App.Assert("exclusive KeyNotFaund");
                return 0;
            }
        }

        /// <summary>
        /// Assigns new empty lists rather than clearing the old ones, so a list reference handed
        /// out earlier still holds its old contents. Coin and count go to zero and the labels are
        /// redrawn.
        /// </summary>
        public void Init()
        {
            SelectUCardObjListMember = new List<UCardObject>();
            SelectUCardObjListStorage = new List<UCardObject>();
            SaleCoin = 0;
            SelectCount = 0;
            setDisplay();
        }

        /// <summary>
        /// Each number gets the white prefix when it is zero and the colorCode prefix otherwise.
        /// The counter also appends the white prefix, a slash and the maximum, so 3 picks read as
        /// colorCode, 3, white, /20.
        /// </summary>
        private void setDisplay()
        {
            var colorCode = "[FF0099FF]";
            var whiteCode = "[ffffff]";

            m_labelCoinNum.text = (SaleCoin == 0 ? whiteCode : colorCode) + SaleCoin;
            m_labelCountNum.text = (SelectCount == 0 ? whiteCode : colorCode) + SelectCount + whiteCode + "/" + MaxSelectCardCount;
        }

        /// <summary>
        /// Appends the card to its tab's list and null to the other, which keeps both lists
        /// aligned. It then adds the card's price, bumps the count, redraws the labels and
        /// refreshes the head character. The add happens whatever the count; the return value only
        /// reports whether the count is still within 20, so the 20th add returns true and a 21st
        /// returns false.
        /// </summary>
        public bool AddSelect(UCardObject uCardObj_, AppSceneMember.TabListType tabListType_)
        {
            switch (tabListType_)
            {
                case AppSceneMember.TabListType.Member:

                    SelectUCardObjListMember.Add(uCardObj_);
                    SelectUCardObjListStorage.Add(null);

                    break;

                case AppSceneMember.TabListType.Storage:

                    SelectUCardObjListMember.Add(null);
                    SelectUCardObjListStorage.Add(uCardObj_);

                    break;
            }

            SaleCoin += salePriceCoin(uCardObj_);

            SelectCount++;

            setDisplay();

            getHeadCharaId();

            return MaxSelectCardCount >= SelectCount ? true : false;
        }

        /// <summary>
        /// Finds the slot by card_no on the given tab's list and removes that index from both lists
        /// so they stay aligned. The price is subtracted and the count lowered after the search
        /// whether or not a slot was found. For that reason the callers shown here check first that
        /// the card is selected.
        /// </summary>
        public void SubSelect(UCardObject uCardObj_, AppSceneMember.TabListType tabListType_)
        {
            int lookUpIndex = -1;

            switch (tabListType_)
            {
                case AppSceneMember.TabListType.Member:

                    // Null slots belong to the other tab and are skipped; matching uses card_no,
                    // not the object reference.
                    lookUpIndex = SelectUCardObjListMember.FindIndex(x => x != null && uCardObj_ != null && x.card_no == uCardObj_.card_no);

                    if (lookUpIndex != -1)
                    {
                        SelectUCardObjListMember.RemoveAt(lookUpIndex);
                        SelectUCardObjListStorage.RemoveAt(lookUpIndex);
                    }

                    break;

                case AppSceneMember.TabListType.Storage:

                    lookUpIndex = SelectUCardObjListStorage.FindIndex(x => x != null && uCardObj_ != null && x.card_no == uCardObj_.card_no);

                    if (lookUpIndex != -1)
                    {
                        SelectUCardObjListMember.RemoveAt(lookUpIndex);
                        SelectUCardObjListStorage.RemoveAt(lookUpIndex);
                    }

                    break;
            }

            SaleCoin -= salePriceCoin(uCardObj_);

            SelectCount--;

            setDisplay();

            getHeadCharaId();
        }

        /// <summary>
        /// Looks only at slot 0, the earliest pick still held. Whichever list is non-null there
        /// supplies the card id for the master lookup. With no picks, saleVoiceCharaId is left at
        /// its previous value.
        /// </summary>
        private void getHeadCharaId()
        {
            if (SelectCount != 0)
            {
                MCardObject targetObj = null;
                if (SelectUCardObjListMember[0] != null)
                {
                    targetObj = SysMaster.GetCardObject(SelectUCardObjListMember[0].card_id);
                }

                if (SelectUCardObjListStorage[0] != null)
                {
                    targetObj = SysMaster.GetCardObject(SelectUCardObjListStorage[0].card_id);
                }

                saleVoiceCharaId = targetObj.chara_id;
            }
        }

        /// <summary>
        /// Prices one card from master data. A card whose character has chara_type 6 gets the flat
        /// exclusive value for its rarity. Any other card gets basic value plus coefficient times
        /// level, both looked up by rarity. If rarity 2 mapped to 100 and 10, a level 5 card would
        /// sell for 100 + 10 * 5 = 150. SubSelect runs the same formula, so removing a card takes
        /// the total back to its earlier value.
        /// </summary>
        private int salePriceCoin(UCardObject uCardObj_)
        {
            var cardMaster = SysMaster.GetCardObject(uCardObj_.card_id);
            var charaMaster = SysMaster.GetCharaObject(cardMaster.chara_id);
            if (charaMaster.chara_type == 6)
            {
                m_exclusive = cardMaster.rarity;

                return Exclusive;
            }
            else
            {
                m_basicVal = cardMaster.rarity;
                m_levelCoefficient = cardMaster.rarity;

                return BasicVal + LevelCoefficient * uCardObj_.card_level;
            }
        }

        /// <summary>
        /// Reports whether this exact object is among the first SelectCount slots of the tab's
        /// list. Unlike SubSelect and onClick, it compares references, not card_no, so a different
        /// instance of the same card is not found.
        /// </summary>
        public bool FindSelectCardNum(UCardObject uCardObj_, AppSceneMember.TabListType tabListType_)
        {
            List<UCardObject> selectCardList = new List<UCardObject>();

            switch (tabListType_)
            {
                case AppSceneMember.TabListType.Member:

                    selectCardList = SelectUCardObjListMember;

                    break;

                case AppSceneMember.TabListType.Storage:

                    selectCardList = SelectUCardObjListStorage;

                    break;
            }

            for (int i = 0; i < SelectCount; ++i)
            {
                if ((object)uCardObj_ == (object)selectCardList[i])
                {
                    return true;
                }
            }

            return false;
        }
    }
    #endregion

    #region アニメーショングループ
    /// <summary>
    /// Starts the tab, sort button, info and list animators together. The caller's callback fires
    /// when the list animation completes, with no wait on the other three.
    /// </summary>
    [Serializable]
    private class AnimatorGroup
    {
        [Header("アニメーション-SortBtn")]
        [SerializeField] private AnimatorObject m_ctrlSortBtn;
        [Header("アニメーション-Info")]
        [SerializeField] private AnimatorObject m_ctrlInfo;
        [Header("アニメーション-List")]
        [SerializeField] private AnimatorObject m_ctrlList;
        [Header("アニメーション-TabR")]
        [SerializeField] private AnimatorObject m_ctrlTabR;

        public void AnimInAll(Action finishDel_ = null)
        {
            m_ctrlTabR.In(null);
            m_ctrlSortBtn.In(null);
            m_ctrlInfo.In(null);
            m_ctrlList.In(() =>
            {
                if (finishDel_ != null) {
                    finishDel_();
                }
            });
        }
        public void AnimOutAll(Action finishDel_ = null)
        {
            // AppUICollider is switched on here and switched off only by inAnimFinishDel, after
            // the in animations complete.
            AppUICollider.On();

            m_ctrlTabR.Out(null);
            m_ctrlSortBtn.Out(null);
            m_ctrlInfo.Out(null);
            m_ctrlList.Out(() =>
            {
                if (finishDel_ != null)
                {
                    finishDel_();
                }
            });
        }
    }
    #endregion

    #region スクロールビュー制御
    /// <summary>
    /// The two scroll view classes differ only in the source list they pass to the base Init
    /// (member or storage card data) and in the card type given to the sort display counter.
    /// </summary>
    [Serializable]
    private class MemberScrollViewCtrl : ScrollViewCtrl
    {
        [Header("ソート表示物")]
        [SerializeField] private SortDisplay m_sortDisplay;

        /// <summary>
        /// The grayed-out and selected lists are passed as the list objects current at this call,
        /// so a later SaleInfo.Init, which assigns new lists, is not reflected in a view built
        /// before it.
        /// </summary>
        public void ScrollViewInit(Action<UCardObject> clickDel_, Action finishDel_, SortFilterCommon.OrderType orderType_, SortFilterCommon.SortType sortType_, SortFilterCommon.FilterData filterData_, List<UCardObject> grayedOutList_, List<UCardObject> selectUCardObjList_)
        {
            Init(MonoSingleton<MemberCardDataManager>.Instance.memberCardDataList.GetUCardObjList(), clickDel_, finishDel_, orderType_, sortType_, filterData_, grayedOutList_, selectUCardObjList_);
        }

        public void SetCardCount(int cardNumCount_)
        {
            m_sortDisplay.Init(cardNumCount_, SortDisplay.CardType.Member);
        }
    }

    [Serializable]
    private class StorageScrollViewCtrl : ScrollViewCtrl
    {
        [Header("ソート表示物")]
        [SerializeField] private SortDisplay m_sortDisplay;

        public void ScrollViewInit(Action<UCardObject> clickDel_, Action finishDel_, SortFilterCommon.OrderType orderType_, SortFilterCommon.SortType sortType_, SortFilterCommon.FilterData filterData_, List<UCardObject> grayedOutList_, List<UCardObject> selectUCardObjList_)
        {
            Init(MonoSingleton<MemberCardDataManager>.Instance.storageCardDataList.GetUCardObjList(), clickDel_, finishDel_, orderType_, sortType_, filterData_, grayedOutList_, selectUCardObjList_);
        }

        public void SetCardCount(int cardNumCount_)
        {
            m_sortDisplay.Init(cardNumCount_, SortDisplay.CardType.Storage);
        }
    }

    /// <summary>
    /// Coordinates the two tabs, the sort and order buttons, and the auto-select, clear and sell
    /// buttons around one shared SaleInfo. Awake must run first to bind the button delegates; Init
    /// then makes the member tab current and builds its view. The per-tab grayed-out lists hold the
    /// cards currently drawn as unselectable, and they are replaced when a selection hits or leaves
    /// the limit, on clear and after a sale.
    /// </summary>
    [Serializable]
    private class ScrollViewCtrlGroup
    {
        [Header("タブ")]
        [SerializeField] private CommonTab m_tabR;
        [Header("劇団員スクロールビュー")]
        [SerializeField] private MemberScrollViewCtrl m_memberScrollViewCtrl;
        [Header("控室スクロールビュー")]
        [SerializeField] private StorageScrollViewCtrl m_storageScrollViewCtrl;
        [Header("ソートフィルターボタン")]
        [SerializeField] private BtnSort m_btnSort;
        [Header("昇順降順ボタン")]
        [SerializeField] private BtnOrder m_btnOrder;
        [Header("亀吉ボタン")]
        [SerializeField] private ButtonBase m_btnKame;
        [Header("クリアボタン")]
        [SerializeField] private ButtonGrayedOut m_btnClear;
        [Header("退団ボタン")]
        [SerializeField] private ButtonGrayedOut m_btnSale;

        private Action<long> m_memberCardTabDel;
        private SaleInfo m_saleInfo;
        /// <summary>
        /// Set to MemberSale.voiceSet in Init and called after a sale with the head character id.
        /// </summary>
        private Action<int> m_voiceSet;
        /// <summary>
        /// When true, the next build of that tab's view passes refreshPos to the card data manager
        /// for its first sort; each flag is consumed and set false after one build. Init sets both,
        /// and a sale sets the flag of the tab not on screen.
        /// </summary>
        private bool m_memberRefreshPos;
        private bool m_storageRefreshPos;
        private List<UCardObject> m_memberGrayedOutList = new List<UCardObject>();
        private List<UCardObject> m_storageGrayedOutList = new List<UCardObject>();

        /// <summary>
        /// Read from the scene on every access rather than cached, so every handler here sees the
        /// tab switches made by memberTabActive and storageTabActive.
        /// </summary>
        public AppSceneMember.TabListType CurrentTabType { get { return AppScene<AppSceneMember>.Instance.CurrentTabListType; } }
        private List<MemberCardDataManager.MemberCardData> MemberCardData { get { return MonoSingleton<MemberCardDataManager>.Instance.memberCardDataList; } }
        private List<MemberCardDataManager.MemberCardData> StorageCardData { get { return MonoSingleton<MemberCardDataManager>.Instance.storageCardDataList; } }

        public void Awake()
        {
            m_btnSort.Awake();
            m_btnOrder.Awake();

            // Delegates are registered under the enum's integer values, so the tab indices must
            // match TabListType.Member and Storage.
            m_tabR.SetDelegate((int)AppSceneMember.TabListType.Member, onMemberTab);
            m_tabR.SetDelegate((int)AppSceneMember.TabListType.Storage, onStorageTab);

            m_btnKame.Set(onKame);
            m_btnClear.Set(onClear);
            m_btnSale.Set(onSale);
        }

        public void Init(Action finishDel_, SaleInfo saleInfo_, Action<int> voiceSet_)
        {
            // The chained assignment sets the manager flag and both per-tab flags to true, so the
            // first build of each tab resets its position.
            MonoSingleton<MemberCardDataManager>.Instance.refreshPos = m_memberRefreshPos = m_storageRefreshPos = true;
            AppScene<AppSceneMember>.Instance.CurrentTabListType = AppSceneMember.TabListType.Member;
            // Default graying comes from each data list's GetGrayedOutList; selectCardCommon
            // replaces these lists when the limit is reached.
            m_memberGrayedOutList = MonoSingleton<MemberCardDataManager>.Instance.memberCardDataList.GetGrayedOutList();
            m_storageGrayedOutList = MonoSingleton<MemberCardDataManager>.Instance.storageCardDataList.GetGrayedOutList();

            m_btnClear.GrayedOut();
            m_btnSale.GrayedOut();
            // Registers a callback with the dialog manager; release unregisters it.
            profileSetDel();

            m_voiceSet = voiceSet_;

            m_saleInfo = saleInfo_;
            // SaleInfo is reset before popCtrl because popCtrl reads both selection lists; the tab
            // counters therefore start hidden at 0.
            m_saleInfo.Init();

            popCtrl(AppSceneMember.TabListType.Member);
            popCtrl(AppSceneMember.TabListType.Storage);

            m_tabR.EnableColor((int)AppSceneMember.TabListType.Member, true);
            m_tabR.EnableColor((int)AppSceneMember.TabListType.Storage, false);
            m_memberScrollViewCtrl.Enable(true);
            m_storageScrollViewCtrl.Enable(false);

            // The completion wires saleSettingSortFilter into both buttons, runs the first sort,
            // shows its count and then calls finishDel_. The manager's refreshPos stays true for
            // this first sort, while the member flag is cleared.
            m_memberScrollViewCtrl.ScrollViewInit(onClick, () =>
            {
                m_btnSort.settingSortFilterDel = saleSettingSortFilter;
                m_btnOrder.settingSortFilterDel = saleSettingSortFilter;

                var sortNum = m_btnSort.Sort();
                m_btnSort.Init(sortNum);
                m_memberScrollViewCtrl.SetCardCount(sortNum);
                m_btnOrder.Init();

                m_memberRefreshPos = false;

                finishDel_();
            }, m_btnSort.OrderType, m_btnSort.SortType, m_btnSort.FilterData, m_memberGrayedOutList, m_saleInfo.SelectUCardObjListMember);
        }

        private void onMemberTab(CommonTabButton.State state_)
        {
            onTabActiveCommon(state_, memberTabActive);
        }

        /// <summary>
        /// Runs when the member tab is pressed while Off. It marks the tab current, swaps
        /// visibility, ends the current icon set and rebuilds the view. In the completion, the
        /// manager's refreshPos takes the tab flag only for this sort and is then cleared, so the
        /// position resets once after Init or after a sale made on the other tab.
        /// </summary>
        private void memberTabActive()
        {
            AppScene<AppSceneMember>.Instance.CurrentTabListType = AppSceneMember.TabListType.Member;
            m_memberScrollViewCtrl.Enable(true);
            m_storageScrollViewCtrl.Enable(false);

            MonoSingleton<CardIconManager>.Instance.OnEnd();

            m_memberScrollViewCtrl.ScrollViewInit(onClick, () =>
            {
                MonoSingleton<MemberCardDataManager>.Instance.refreshPos = m_memberRefreshPos;
                m_memberRefreshPos = false;
                var sortNum = m_btnSort.Sort();
                m_btnSort.Init(sortNum);
                m_memberScrollViewCtrl.SetCardCount(sortNum);
                MonoSingleton<MemberCardDataManager>.Instance.refreshPos = false;
            }, m_btnSort.OrderType, m_btnSort.SortType, m_btnSort.FilterData, m_memberGrayedOutList, m_saleInfo.SelectUCardObjListMember);
        }

        private void onStorageTab(CommonTabButton.State state_)
        {
            onTabActiveCommon(state_, storageTabActive);
        }

        /// <summary>
        /// Mirror of memberTabActive for storage, using the storage view, flag and grayed-out list.
        /// </summary>
        private void storageTabActive()
        {
            AppScene<AppSceneMember>.Instance.CurrentTabListType = AppSceneMember.TabListType.Storage;
            m_memberScrollViewCtrl.Enable(false);
            m_storageScrollViewCtrl.Enable(true);

            MonoSingleton<CardIconManager>.Instance.OnEnd();

            m_storageScrollViewCtrl.ScrollViewInit(onClick, () =>
            {
                MonoSingleton<MemberCardDataManager>.Instance.refreshPos = m_storageRefreshPos;
                m_storageRefreshPos = false;
                var sortNum = m_btnSort.Sort();
                m_btnSort.Init(sortNum);
                m_storageScrollViewCtrl.SetCardCount(sortNum);
                MonoSingleton<MemberCardDataManager>.Instance.refreshPos = false;
            }, m_btnSort.OrderType, m_btnSort.SortType, m_btnSort.FilterData, m_storageGrayedOutList, m_saleInfo.SelectUCardObjListStorage);
        }

        /// <summary>
        /// Only an Off state runs the activation, so a tab that reports On or GreyedOut causes no
        /// rebuild.
        /// </summary>
        private void onTabActiveCommon(CommonTabButton.State state_, Action offDel_)
        {
            switch (state_)
            {
                case CommonTabButton.State.GreyedOut:
                    break;
                case CommonTabButton.State.Off:

                    offDel_();

                    break;
                case CommonTabButton.State.On:
                    break;
            }
        }

        /// <summary>
        /// Toggles a card. If its card_no is found in the current tab's list within the first
        /// SelectCount slots, the card is removed; otherwise it is added. The null checks skip
        /// slots owned by the other tab.
        /// </summary>
        private void onClick(UCardObject uCardObj_)
        {
            List<UCardObject> selectUcardObjList = new List<UCardObject>();

            switch (CurrentTabType)
            {
                case AppSceneMember.TabListType.Member:

                    selectUcardObjList = m_saleInfo.SelectUCardObjListMember;

                    break;

                case AppSceneMember.TabListType.Storage:

                    selectUcardObjList = m_saleInfo.SelectUCardObjListStorage;

                    break;
            }

            for (int i = 0; i < m_saleInfo.SelectCount; ++i)
            {
                if (uCardObj_ != null && selectUcardObjList[i] != null && uCardObj_.card_no == selectUcardObjList[i].card_no)
                {
                    subSelectCard(uCardObj_);
                    return;
                }
            }

            addSelectCard(uCardObj_);
        }

        /// <summary>
        /// The limit result of AddSelect is ignored here; selectCard grays out the unselected cards
        /// once 20 are chosen.
        /// </summary>
        private void addSelectCard(UCardObject uCardObj_)
        {
            m_saleInfo.AddSelect(uCardObj_, CurrentTabType);
            selectCard();
        }

        /// <summary>
        /// The removed card's frame and badge are cleared here because selectCardCommon redraws
        /// only the cards still selected.
        /// </summary>
        private void subSelectCard(UCardObject uCardObj_)
        {
            m_saleInfo.SubSelect(uCardObj_, CurrentTabType);

            var list = new List<UCardObject> { uCardObj_ };

            MonoSingleton<CardIconManager>.Instance.SetSelectFrame(list, false);
            MonoSingleton<CardIconManager>.Instance.SetBadgeCount(list, -1);

            selectCard();
        }

        /// <summary>
        /// Redraws with the current tab's list only, matching the icons on screen.
        /// </summary>
        private void selectCard()
        {
            switch (CurrentTabType)
            {
                case AppSceneMember.TabListType.Member:

                    selectCardCommon(m_saleInfo.SelectUCardObjListMember);

                    break;

                case AppSceneMember.TabListType.Storage:

                    selectCardCommon(m_saleInfo.SelectUCardObjListStorage);

                    break;
            }
        }

        /// <summary>
        /// Resets the badges, then draws frames and fresh badge counts for the given list. Next it
        /// maps every selected slot back, by card_no, to the instance held in each data list,
        /// giving arrayMember and arrayStorage for the graying step. At 20 picks every card in both
        /// tabs except those is grayed out; below 20 the default graying returns. Finally the
        /// buttons and tab counters are updated to match the count.
        /// </summary>
        private void selectCardCommon(List<UCardObject> selectUcardObjList_)
        {
            MonoSingleton<CardIconManager>.Instance.SetBadgeCount(selectUcardObjList_, -1);

            MonoSingleton<CardIconManager>.Instance.SetSelectFrame(selectUcardObjList_, true);
            MonoSingleton<CardIconManager>.Instance.SetBadgeCount(selectUcardObjList_);

            var arrayMember = new List<UCardObject>();
            // Loops over all slots, not just this tab's; null slots from the other tab match
            // nothing and add nothing.
            for (int i = 0; i < m_saleInfo.SelectCount; ++i)
            {
                var foundCardData = MonoSingleton<MemberCardDataManager>.Instance.memberCardDataList.Find(x =>
                x != null && m_saleInfo.SelectUCardObjListMember[i] != null && x.CardNo == m_saleInfo.SelectUCardObjListMember[i].card_no);
                if (foundCardData != null)
                {
                    arrayMember.Add(foundCardData.uCardObj);
                }
            }

            var arrayStorage = new List<UCardObject>();
            for (int i = 0; i < m_saleInfo.SelectCount; ++i)
            {
                var foundCardData = MonoSingleton<MemberCardDataManager>.Instance.storageCardDataList.Find(x =>
                x != null && m_saleInfo.SelectUCardObjListStorage[i] != null && x.CardNo == m_saleInfo.SelectUCardObjListStorage[i].card_no);
                if (foundCardData != null)
                {
                    arrayStorage.Add(foundCardData.uCardObj);
                }
            }

            // At the limit, the current tab's old graying is first undone on screen, then
            // everything except the selected instances is grayed. The other tab's list is
            // recomputed too, but it is only drawn when that tab's view is next built.
            if (m_saleInfo.SelectMaxFlag)
            {
                switch (CurrentTabType)
                {
                    case AppSceneMember.TabListType.Member:

                        m_memberGrayedOutList = MonoSingleton<MemberCardDataManager>.Instance.memberCardDataList.GetUCardObjList();
                        MonoSingleton<CardIconManager>.Instance.SetGreyedOut(m_memberGrayedOutList, false);
                        // Keeps only the unselected cards in the grayed list: 30 member cards with
                        // 12 of them selected leaves 18 grayed.
                        m_memberGrayedOutList.RemoveAll(arrayMember.Contains);
                        MonoSingleton<CardIconManager>.Instance.SetGreyedOut(m_memberGrayedOutList, true);

                        m_storageGrayedOutList = MonoSingleton<MemberCardDataManager>.Instance.storageCardDataList.GetUCardObjList();
                        m_storageGrayedOutList.RemoveAll(arrayStorage.Contains);

                        break;

                    case AppSceneMember.TabListType.Storage:

                        m_storageGrayedOutList = MonoSingleton<MemberCardDataManager>.Instance.storageCardDataList.GetUCardObjList();
                        MonoSingleton<CardIconManager>.Instance.SetGreyedOut(m_storageGrayedOutList, false);
                        m_storageGrayedOutList.RemoveAll(arrayStorage.Contains);
                        MonoSingleton<CardIconManager>.Instance.SetGreyedOut(m_storageGrayedOutList, true);

                        m_memberGrayedOutList = MonoSingleton<MemberCardDataManager>.Instance.memberCardDataList.GetUCardObjList();
                        m_memberGrayedOutList.RemoveAll(arrayMember.Contains);

                        break;
                }
            }
            else
            {
                switch (CurrentTabType)
                {
                    case AppSceneMember.TabListType.Member:

                        MonoSingleton<CardIconManager>.Instance.SetGreyedOut(m_memberGrayedOutList, false);
                        m_memberGrayedOutList = MonoSingleton<MemberCardDataManager>.Instance.memberCardDataList.GetGrayedOutList();
                        MonoSingleton<CardIconManager>.Instance.SetGreyedOut(m_memberGrayedOutList, true);

                        m_storageGrayedOutList = MonoSingleton<MemberCardDataManager>.Instance.storageCardDataList.GetGrayedOutList();

                        break;

                    case AppSceneMember.TabListType.Storage:

                        MonoSingleton<CardIconManager>.Instance.SetGreyedOut(m_storageGrayedOutList, false);
                        m_storageGrayedOutList = MonoSingleton<MemberCardDataManager>.Instance.storageCardDataList.GetGrayedOutList();
                        MonoSingleton<CardIconManager>.Instance.SetGreyedOut(m_storageGrayedOutList, true);

                        m_memberGrayedOutList = MonoSingleton<MemberCardDataManager>.Instance.memberCardDataList.GetGrayedOutList();

                        break;
                }
            }
            // Clear and sell are enabled only while at least one card is picked.
            if (m_saleInfo.SelectCount > 0)
            {
                m_btnClear.GrayedOutRelease();
                m_btnSale.GrayedOutRelease();
            }
            else
            {
                m_btnClear.GrayedOut();
                m_btnSale.GrayedOut();
            }

            // Both counters are refreshed because auto-select and removal can change either tab's
            // picks.
            popCtrl(AppSceneMember.TabListType.Member);
            popCtrl(AppSceneMember.TabListType.Storage);
        }

        /// <summary>
        /// Auto-selects cards. Both lists are filtered with SellOthers and NonLock and sorted by
        /// rarity, descending, and the current selection is cleared. Member cards are then added in
        /// that order until 20 are picked, and storage cards fill any room left; 15 member and 10
        /// storage matches give 15 member and 5 storage picks. A dialog then shows the card ids of
        /// the picks. With no matches an info dialog opens and the selection stays as it was.
        /// </summary>
        private void onKame()
        {
            var sortFilterData = new SortFilterCommon.FilterData();
            sortFilterData.commonFilterData.filterTypeList =
                new List<SortFilterCommon.FilterType> { 
                SortFilterCommon.FilterType.SellOthers,
                SortFilterCommon.FilterType.NonLock};

            var memberList = new List<UCardObject>(MonoSingleton<MemberCardDataManager>.Instance.memberCardDataList.Sort(SortFilterCommon.OrderType.Descending, SortFilterCommon.SortType.Rarity, sortFilterData).GetUCardObjList());
            // Counts are captured before onClear resets the selection, and the add loops below use
            // them.
            var memberListCount = memberList.Count;

            var storageList = MonoSingleton<MemberCardDataManager>.Instance.storageCardDataList.Sort(SortFilterCommon.OrderType.Descending, SortFilterCommon.SortType.Rarity, sortFilterData).GetUCardObjList();
            var storageListCount = storageList.Count;

            if (memberList.Count + storageList.Count == 0)
            {
                var titleFixed = SysString.GetMember(FixedStringAppStringMember.ID.Mb_Dialog_Title21);
                var messageFixed = SysString.GetMember(FixedStringAppStringMember.ID.Mb_Dialog_Text14);
                MonoSingleton<MemberDialogManager>.Instance.SimpleOkDialogOpen(titleFixed, messageFixed, UIDialog.Icon.Info, null);
            }
            else
            {
                switch (CurrentTabType)
                {
                    case AppSceneMember.TabListType.Member:
                        MonoSingleton<CardIconManager>.Instance.SetBadgeCount(m_saleInfo.SelectUCardObjListMember, -1);
                        MonoSingleton<CardIconManager>.Instance.SetSelectFrame(m_saleInfo.SelectUCardObjListMember, false);
                        break;
                    case AppSceneMember.TabListType.Storage:
                        MonoSingleton<CardIconManager>.Instance.SetBadgeCount(m_saleInfo.SelectUCardObjListStorage, -1);
                        MonoSingleton<CardIconManager>.Instance.SetSelectFrame(m_saleInfo.SelectUCardObjListStorage, false);
                        break;
                }

                onClear();

                var arrayCheck = new List<int>();

                // SelectMaxFlag is checked before each add, so the loops stop at exactly 20 picks,
                // counting both tabs.
                for (int i = 0; i < memberListCount; ++i)
                {
                    if (m_saleInfo.SelectMaxFlag)
                    {
                        break;
                    }

                    m_saleInfo.AddSelect(memberList[i], AppSceneMember.TabListType.Member);
                    arrayCheck.Add(memberList[i].card_id);
                }

                for (int i = 0; i < storageListCount; ++i)
                {
                    if (m_saleInfo.SelectMaxFlag)
                    {
                        break;
                    }

                    m_saleInfo.AddSelect(storageList[i], AppSceneMember.TabListType.Storage);
                    arrayCheck.Add(storageList[i].card_id);
                }

                // One redraw after all the adds rather than one per card.
                selectCard();

                var titleFixed = SysString.GetMember(FixedStringAppStringMember.ID.Mb_Dialog_Title20);
                var messageFixed = SysString.GetMember(FixedStringAppStringMember.ID.Mb_Dialog_Text13);
                MonoSingleton<MemberDialogManager>.Instance.ConfirmPartnerDialogOpen(arrayCheck, titleFixed, messageFixed, UIDialog.Button.L_Po, null);

                popCtrl(AppSceneMember.TabListType.Member);
                popCtrl(AppSceneMember.TabListType.Storage);
            }
        }

        /// <summary>
        /// Removes the frames, badges and graying the current tab shows, restores the default
        /// grayed lists for both tabs, then resets SaleInfo. The icon calls come before
        /// SaleInfo.Init because they need the old selection lists.
        /// </summary>
        private void onClear()
        {
            switch (CurrentTabType)
            {
                case AppSceneMember.TabListType.Member:
                    MonoSingleton<CardIconManager>.Instance.SetSelectFrame(m_saleInfo.SelectUCardObjListMember, false);
                    MonoSingleton<CardIconManager>.Instance.SetBadgeCount(m_saleInfo.SelectUCardObjListMember, -1);
                    MonoSingleton<CardIconManager>.Instance.SetGreyedOut(m_memberGrayedOutList, false);


                    m_memberGrayedOutList = MonoSingleton<MemberCardDataManager>.Instance.memberCardDataList.GetGrayedOutList();
                    m_storageGrayedOutList = MonoSingleton<MemberCardDataManager>.Instance.storageCardDataList.GetGrayedOutList();

                    MonoSingleton<CardIconManager>.Instance.SetGreyedOut(m_memberGrayedOutList, true);

                    break;
                case AppSceneMember.TabListType.Storage:
                    MonoSingleton<CardIconManager>.Instance.SetSelectFrame(m_saleInfo.SelectUCardObjListStorage, false);
                    MonoSingleton<CardIconManager>.Instance.SetBadgeCount(m_saleInfo.SelectUCardObjListStorage, -1);
                    MonoSingleton<CardIconManager>.Instance.SetGreyedOut(m_storageGrayedOutList, false);

                    m_memberGrayedOutList = MonoSingleton<MemberCardDataManager>.Instance.memberCardDataList.GetGrayedOutList();
                    m_storageGrayedOutList = MonoSingleton<MemberCardDataManager>.Instance.storageCardDataList.GetGrayedOutList();

                    MonoSingleton<CardIconManager>.Instance.SetGreyedOut(m_storageGrayedOutList, true);
                    break;
            }

            m_saleInfo.Init();
            popCtrl(AppSceneMember.TabListType.Member);
            popCtrl(AppSceneMember.TabListType.Storage);
            m_btnClear.GrayedOut();
            m_btnSale.GrayedOut();
        }

        /// <summary>
        /// The checks run in order, and the first that fires stops this path. The member minimum
        /// check, given all member cards and the member picks, opens an info dialog. A pick of
        /// rarity 3 or more opens a yes/no dialog whose yes goes to saleCheck. If neither fires,
        /// saleCheck runs directly.
        /// </summary>
        private void onSale()
        {
            if (MonoSingleton<MemberManager>.Instance.CheckMinCardCout(MonoSingleton<MemberCardDataManager>.Instance.memberCardDataList.GetUCardObjList(), m_saleInfo.SelectUCardObjListMember))
            {
                minCheck();
                return;
            }

            if (rarityCheckCommon(m_saleInfo.SelectUCardObjListMember))
            {
                return;
            }

            if (rarityCheckCommon(m_saleInfo.SelectUCardObjListStorage))
            {
                return;
            }

            saleCheck();
        }

        /// <summary>
        /// Walks the first SelectCount slots, skipping nulls from the other tab. The first card
        /// with master rarity 3 or higher opens the caution dialog and returns true. A yes after
        /// the member check goes straight to saleCheck, so the storage list is not checked in that
        /// case.
        /// </summary>
        private bool rarityCheckCommon(List<UCardObject> selectUCardObjList_)
        {
            for (int i = 0; i < m_saleInfo.SelectCount; ++i)
            {
                var ucardObj = selectUCardObjList_[i];
                if (ucardObj == null)
                {
                    continue;
                }

                var cardMaster = SysMaster.GetCardObject(ucardObj.card_id);
                if (cardMaster.rarity >= 3)
                {
                    var titleFixed = SysString.GetMember(FixedStringAppStringMember.ID.Mb_Dialog_Title05);
                    var messageFixed = SysString.GetMember(FixedStringAppStringMember.ID.Mb_Dialog_Text10);

                    MonoSingleton<MemberDialogManager>.Instance.SimpleNoYesDialogOpen(titleFixed, messageFixed, UIDialog.Icon.Caution, saleCheck, null);
                    return true;
                }
            }

            return false;
        }

        private void minCheck()
        {
            var titleFixed = SysString.GetMember(FixedStringAppStringMember.ID.Mb_Dialog_Title17);
            var messageFixed = SysString.GetMember(FixedStringAppStringMember.ID.Mb_Dialog_Text09);
            MonoSingleton<MemberDialogManager>.Instance.SimpleMiDialogOpen(titleFixed, messageFixed, UIDialog.Icon.Info, null, null, true);
        }

        /// <summary>
        /// Builds one list in pick order by taking whichever side is non-null at each slot: slots
        /// (A, null), (null, B), (C, null) give A, B, C. On confirmation the sell API receives the
        /// card numbers of each tab's non-null picks, and saleResult runs when the call succeeds.
        /// </summary>
        private void saleCheck()
        {
            var saleCard = new List<UCardObject>();

            for (int i = 0; i < m_saleInfo.SelectCount; ++i)
            {
                if (m_saleInfo.SelectUCardObjListMember[i] != null)
                {
                    saleCard.Add(m_saleInfo.SelectUCardObjListMember[i]);
                    continue;
                }

                if (m_saleInfo.SelectUCardObjListStorage[i] != null)
                {
                    saleCard.Add(m_saleInfo.SelectUCardObjListStorage[i]);
                    continue;
                }
            }

            MonoSingleton<MemberDialogManager>.Instance.SaleCheckDialogOpen(m_saleInfo.SaleCoin, saleCard, delegate
            {
                MonoSingleton<MemberAPIManager>.Instance.CardSell(
                    m_saleInfo.SelectUCardObjListMember.GetUCardObjExcludeNull().GetCardNoList(),
                    m_saleInfo.SelectUCardObjListStorage.GetUCardObjExcludeNull().GetCardNoList(),
                    () => { saleResult(); },
                    null);
            });
        }

        /// <summary>
        /// Refreshes the static menu and shows the coin held after the sale, formatted into the
        /// message. The dialog gets reflection and a voice callback. saleVoiceCharaId still names
        /// the head of the sold selection, because SaleInfo.Init does not touch it.
        /// </summary>
        private void saleResult()
        {
            MonoSingleton<StaticMenu>.Instance.Refresh();

            var titleFixed = SysString.GetMember(FixedStringAppStringMember.ID.Mb_Dialog_Title15);
            var coinNum = "[FF0099FF]" + MonoSingleton<MemberManager>.Instance.PossessionCoin.ToString();
            var messageFixed = string.Format(SysString.GetMember(FixedStringAppStringMember.ID.Mb_Dialog_Text08), coinNum);

            MonoSingleton<MemberDialogManager>.Instance.SimpleMiDialogOpen(titleFixed, messageFixed, UIDialog.Icon.Info, reflection, () =>
            {
                m_voiceSet(m_saleInfo.saleVoiceCharaId);
            }, true);
        }

        /// <summary>
        /// Applies the sale locally. Sold cards are removed from both data lists using the
        /// selection lists, so this must run before onClear resets them. Default graying is then
        /// recomputed and drawn for the current tab, and the other tab is flagged to reset its
        /// position on its next build. A final sort redraws the current view with refreshPos set to
        /// true.
        /// </summary>
        private void reflection()
        {
            MonoSingleton<MemberCardDataManager>.Instance.memberCardDataList.Remove(m_saleInfo.SelectUCardObjListMember);
            MonoSingleton<MemberCardDataManager>.Instance.storageCardDataList.Remove(m_saleInfo.SelectUCardObjListStorage);

            m_btnSale.GrayedOut();
            m_btnClear.GrayedOut();

            onClear();

            m_memberGrayedOutList = MonoSingleton<MemberCardDataManager>.Instance.memberCardDataList.GetGrayedOutList();
            m_storageGrayedOutList = MonoSingleton<MemberCardDataManager>.Instance.storageCardDataList.GetGrayedOutList();

            switch (CurrentTabType)
            {
                case AppSceneMember.TabListType.Member:

                    m_storageRefreshPos = true;
                    MonoSingleton<CardIconManager>.Instance.SetGreyedOut(m_memberGrayedOutList, true);

                    break;

                case AppSceneMember.TabListType.Storage:

                    m_memberRefreshPos = true;
                    MonoSingleton<CardIconManager>.Instance.SetGreyedOut(m_storageGrayedOutList, true);

                    break;
            }

            MonoSingleton<MemberCardDataManager>.Instance.refreshPos = true;

            m_btnSort.Sort();
        }

        /// <summary>
        /// Registers the callback the dialog manager calls with an updated card. If the card has
        /// favorite_flag 1 and this same object is selected on the current tab, it is deselected
        /// and its frame and badge cleared. The current tab's graying is then recomputed from the
        /// data list and selectCard redraws.
        /// </summary>
        private void profileSetDel()
        {
            MonoSingleton<MemberDialogManager>.Instance.ProfileUpdateDelSet((uCardObj_) =>
            {
                var tabType = CurrentTabType;

                var lockFlag = m_saleInfo.FindSelectCardNum(uCardObj_, tabType);

                if (uCardObj_.favorite_flag == 1 && lockFlag)
                {
                    m_saleInfo.SubSelect(uCardObj_, tabType);
                    var list = new List<UCardObject>();
                    list.Add(uCardObj_);
                    MonoSingleton<CardIconManager>.Instance.SetSelectFrame(list, false);
                    MonoSingleton<CardIconManager>.Instance.SetBadgeCount(list, -1);
                }

                switch (tabType)
                {
                    case AppSceneMember.TabListType.Member:

                        MonoSingleton<CardIconManager>.Instance.SetGreyedOut(m_memberGrayedOutList, false);
                        m_memberGrayedOutList = MonoSingleton<MemberCardDataManager>.Instance.memberCardDataList.GetGrayedOutList();
                        MonoSingleton<CardIconManager>.Instance.SetGreyedOut(m_memberGrayedOutList, true);

                        break;

                    case AppSceneMember.TabListType.Storage:

                        MonoSingleton<CardIconManager>.Instance.SetGreyedOut(m_storageGrayedOutList, false);
                        m_storageGrayedOutList = MonoSingleton<MemberCardDataManager>.Instance.storageCardDataList.GetGrayedOutList();
                        MonoSingleton<CardIconManager>.Instance.SetGreyedOut(m_storageGrayedOutList, true);

                        break;
                }

                selectCard();
            });
        }

        /// <summary>
        /// Sets a tab's counter from the number of non-null slots in that tab's list: hidden at 0,
        /// otherwise shown with the count. Three member picks and two storage picks show 3 on the
        /// member tab and 2 on storage.
        /// </summary>
        private void popCtrl(AppSceneMember.TabListType tabType_)
        {
            var tabNumber = (int)tabType_;
            var selectNum = 0;

            switch (tabType_)
            {
                case AppSceneMember.TabListType.Member:

                    selectNum = m_saleInfo.SelectUCardObjListMember.GetUCardObjExcludeNull().Count;

                    break;

                case AppSceneMember.TabListType.Storage:

                    selectNum = m_saleInfo.SelectUCardObjListStorage.GetUCardObjExcludeNull().Count;

                    break;
            }

            if (selectNum == 0)
            {
                m_tabR.PopSetActive(tabNumber, false);
            }
            else
            {
                m_tabR.PopSetActive(tabNumber, true);
            }

            m_tabR.PopSetNum(tabNumber, selectNum);
        }

        /// <summary>
        /// Delegate for the sort and order buttons. Both data lists are sorted with the chosen
        /// settings, but only the current tab's result goes to the icon manager and to its count
        /// label. That count is returned to the caller.
        /// </summary>
        private int saleSettingSortFilter(SortFilterCommon.OrderType selectOrderType_, SortFilterCommon.SortType selectSortType_, SortFilterCommon.FilterData selectFilterData_)
        {
            var currentList = new List<UCardObject>();
            Action<int> setActYLaber = null;

            var memberList = MonoSingleton<MemberCardDataManager>.Instance.memberCardDataList.Sort(selectOrderType_, selectSortType_, selectFilterData_).GetUCardObjList();
            var storageList = MonoSingleton<MemberCardDataManager>.Instance.storageCardDataList.Sort(selectOrderType_, selectSortType_, selectFilterData_).GetUCardObjList();

            switch (CurrentTabType)
            {
                case AppSceneMember.TabListType.Member:

                    currentList = memberList;
                    setActYLaber = m_memberScrollViewCtrl.SetCardCount;

                    break;

                case AppSceneMember.TabListType.Storage:

                    currentList = storageList;
                    setActYLaber = m_storageScrollViewCtrl.SetCardCount;

                    break;
            }

            var maxNum = currentList.Count;
            MonoSingleton<CardIconManager>.Instance.OnSort(currentList, selectSortType_, selectFilterData_, MonoSingleton<MemberCardDataManager>.Instance.refreshPos);
            setActYLaber(maxNum);
            return maxNum;
        }
    }
    #endregion

    private void Awake()
    {
        m_scrollViewCtrlGroup.Awake();
    }

    /// <summary>
    /// Sets up the static menu, then builds the cards only in the CardStorageList callback, so no
    /// scroll view is created before that call completes.
    /// </summary>
    public void Init()
    {
        staticMenuSet(MonoSingleton<StaticMenu>.Instance);

        MonoSingleton<MemberAPIManager>.Instance.CardStorageList(() =>
        {
            createCard();
        });
    }

    /// <summary>
    /// Registered on the static menu. It plays the out animations, releases resources and
    /// deactivates this object, then jumps to the top scene.
    /// </summary>
    private void back()
    {
        m_animatorGroup.AnimOutAll(() =>
        {
            outAnimFinishDel();
            AppScene<AppSceneMember>.Instance.JumpScene(AppSceneMember.Jump.Top);
        });
    }

    #region スタティックメニュー
    /// <summary>
    /// All three hooks share one exit path: out animations, then outAnimFinishDel, then either
    /// finishing the menu or jumping to the top scene. That way release runs on each of these
    /// exits.
    /// </summary>
    private void staticMenuSet(StaticMenu staticMenu_)
    {
        staticMenu_.SetTitleBarText(
            SysString.GetMember(FixedStringAppStringMember.ID.Mb_Title09),
            SysString.GetMember(FixedStringAppStringMember.ID.Mb_Title09_FlowText01),
            SysString.GetMember(FixedStringAppStringMember.ID.Mb_Title09_FlowText02),
            SysString.GetMember(FixedStringAppStringMember.ID.Mb_Title09_FlowText03));

        staticMenu_.AddDelegate(back);

        staticMenu_.SetBeginDelegate(() =>
        {
            m_animatorGroup.AnimOutAll(() =>
            {
                outAnimFinishDel();
                staticMenu_.Finish();
            });
        });

        staticMenu_.SetPageTop(() =>
        {
            m_animatorGroup.AnimOutAll(() =>
            {
                outAnimFinishDel();

                AppScene<AppSceneMember>.Instance.JumpScene(AppSceneMember.Jump.Top);
            });
        });
    }
    #endregion

    private void inAnimFinishDel()
    {
        AppUICollider.Off();
    }

    private void outAnimFinishDel()
    {
        release();
        gameObject.SetActive(false);
    }

    /// <summary>
    /// SaleInfo is reset again once the first sort completes. The in animations then play, and the
    /// UI collider is switched off when they finish.
    /// </summary>
    private void createCard()
    {
        m_scrollViewCtrlGroup.Init(() =>
        {
            m_saleInfo.Init();

            m_animatorGroup.AnimInAll(inAnimFinishDel);

        }, m_saleInfo, voiceSet);
    }

    /// <summary>
    /// Starts loading and playing the character's voice and records the id, so release can remove
    /// its cue sheet later.
    /// </summary>
    private void voiceSet(int charaId_)
    {
        StartCoroutine(voiceDownLoad(charaId_));
        m_voiceCharaIdList.Add(charaId_);
    }

    /// <summary>
    /// Downloads the two cue sheet files one after the other. It registers the cue sheet and plays
    /// the cue named "3" only when both requests exist and neither reports an error; otherwise it
    /// ends without sound.
    /// </summary>
    private IEnumerator voiceDownLoad(int charaId)
    {
        SysSound.CueSheetInfo charaVoiceData = SysSound.GetCardVoice(charaId);

        //!< キューシートのダウンロード申請
		AppResourceManager.Request request_acb =
			AppResourceManager.Download( charaVoiceData.cueSheetAcbDownloadPath, "Member", null );
        yield return request_acb;
		AppResourceManager.Request request_awb =
			AppResourceManager.Download( charaVoiceData.cueSheetAwbDownloadPath, "Member", null );
        yield return request_awb;

        if( request_acb != null && request_awb != null
		&&  !request_acb.IsError && !request_awb.IsError )
		{
			AppCueSheet cueSheet = MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(
				charaVoiceData.cueSheetName, false, charaVoiceData.cueSheetPath, null);

			if( cueSheet != null )
			{
			    cueSheet.playVoice("3", null);
			}
		}
    }

    /// <summary>
    /// Removes the cue sheet for every recorded id, clears the record, and unregisters the profile
    /// callback set in profileSetDel. It then resets the selection and ends the icon set.
    /// </summary>
    private void release()
    {
        for (int i = m_voiceCharaIdList.Count, index = 0; index < i; ++index)
        {
            SysSound.CueSheetInfo charaVoiceData = SysSound.GetCardVoice(m_voiceCharaIdList[index]);
            MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet(charaVoiceData.cueSheetName);
        }
        m_voiceCharaIdList.Clear();

        MonoSingleton<MemberDialogManager>.Instance.ProfileUpdateDelRemove();
        m_saleInfo.Init();
        MonoSingleton<CardIconManager>.Instance.OnEnd();
    }
}
