/*
 * Builds and tracks the scrollable title list for a main category and an event category, using
 * master title data and the titles the user owns. CreateItemList runs once per category as a
 * coroutine: it turns each matching master entry into an ItemInfo, stores it in one dictionary
 * keyed by title ID, records the category's ID list and scroll camera, and then starts the camera.
 * The camera calls setItem to bind each row. Row clicks go through m_itemNotify, which clears the
 * flag on the previously selected or set item and then refreshes the scroll. FilterExec swaps the
 * per-category ID lists for filtered ones, and SetTitleType chooses which camera OnFilter
 * refreshes.
 */
using Comm.Core.Api.GenericObjects.User.UTitle;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using PrideRia;
using Comm.Core.Api.GenericObjects.Master.MTitle;

/// <summary>
/// タイトルリストアイテムのマネージャー
/// </summary>
public class MenuTitleListItemManager : MonoSingleton<MenuTitleListItemManager>
{
    /// <summary>
    /// タイトル配布イベントの種類
    /// </summary>
    public enum TitleEventType
    {
        /// <summary>
        /// FilterManager adds None items to neither filtered list, and CreateItemList treats a None
        /// category like Event when choosing master rows.
        /// </summary>
        None,
        Main,
        Event,
    }

    //----------------------------------------------------------------
    /// <summary>
    /// アイテム情報クラス
    /// </summary>
    public class ItemInfo
    {
        /// <summary>タイトルID</summary>
        public int titleId;
        /// <summary>タイトル名</summary>
        public string titleName;
        /// <summary>説明テキスト</summary>
        public string explain;
        /// <summary>報酬テキスト</summary>
        public string rewardBody;
        /// <summary>タイトル配布イベントの種類</summary>
        public TitleEventType eventType;
        /// <summary>報酬アイテムタイプ</summary>
        public int rewardType;
        /// <summary>アイテムID</summary>
        public int? optionId;
        /// <summary>数量</summary>
        public int rewardNum;
        /// <summary>ステート情報クラス</summary>
        public MenuTitleListItemMain.StateInfo stateInfo;
    }

    //----------------------------------------------------------------
    /// <summary>
    /// 報酬文字管理クラス
    /// </summary> 
    public static class Reward
    {
        /// <summary>
        /// 報酬情報クラス
        /// </summary> 
        public class RewardString
        {
            /// <summary>名前</summary>
            public string name;
            /// <summary>数量、つづき</summary>
            public string suffix;

            public RewardString(string name_, string suffix_)
            {
                name = name_;
                suffix = suffix_;
            }
        }

        /// <summary>アイテム無し時</summary>
        public static readonly string NoItem = "[323232FF]-";

        /// <summary>
        /// 楽曲アイテムか
        /// </summary>
        /// <param name="itemType_"></param>
        /// <returns></returns> 
        public static bool IsTypeMusic(int itemType_)
        {
            // Returns true only when the item type is exactly 21; every other type, including the
            // 0 used for a missing reward, gives false.
            bool result = false;
            if (itemType_ == 21)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// アイテム報酬名取得
        /// </summary>
        /// <param name="itemType_">アイテムタイプ</param>
        /// <param name="optionId_">アイテムID</param>
        /// <param name="num_">数</param> 
        /// <returns></returns>
        public static string GetRewardName(int itemType_, int? optionId_, int num_)
        {
            string result;
            // A count of zero or less returns NoItem without calling any name lookup, so a title
            // with no reward, which CreateItemList stores as type 0, option 0, count 0, always
            // shows NoItem.
            if (0 < num_)
            {
                // Otherwise the name, the count text and the unit suffix are looked up separately
                // and passed as arguments 0, 1 and 2 of the format string.
                result = rewardName(GetName(itemType_, optionId_), GetRewardNum(itemType_, optionId_, num_), GetSuffix(itemType_, optionId_));
            }
            else
            {
                result = NoItem;
            }
            return result;
        }

        /// <summary>
        /// アイテム報酬アイコン取得
        /// </summary>
        /// <param name="itemType_"></param>
        /// <param name="optionId_"></param>
        /// <param name="tagName_"></param> 
        /// <returns></returns>
        public static Texture GetIcon(int itemType_, int? optionId_, string tagName_)
        {
            // The path comes from the type and option ID, and tagName_ is passed through unchanged
            // to the load.
            return AppResourceManager.Load<Texture>(SysPath.GetIcon(itemType_, optionId_), tagName_);
        }

        /// <summary>
        /// アイテム報酬"つづき"文字取得
        /// </summary>
        /// <param name="itemType_"></param>
        /// <param name="optionId_"></param> 
        /// <returns></returns>
        public static string GetSuffix(int itemType_, int? optionId_)
        {
            return SysString.GetRewardUnit(itemType_, optionId_);
        }

        /// <summary>
        /// アイテム報酬名取得
        /// </summary>
        /// <param name="itemType_"></param>
        /// <param name="optionId_"></param> 
        /// <returns></returns>
        public static string GetName(int itemType_, int? optionId_)
        {
            return SysString.GetRewardItem(itemType_, optionId_);
        }

        /// <summary>
        /// アイテム報酬数取得
        /// </summary>
        /// <param name="itemType_"></param>
        /// <param name="optionId_"></param>
        /// <param name="num_"></param>
        /// <returns></returns> 
        public static string GetRewardNum(int itemType_, int? optionId_, int num_)
        {
            // The argument order differs here: SysString.GetRewardNum takes the count before the
            // option ID.
            return SysString.GetRewardNum(itemType_, num_, optionId_);
        }

        /// <summary>
        /// アイテム報酬名をフォーマットに当てはめる
        /// </summary>
        /// <param name="name_"></param>
        /// <param name="body_"></param>
        /// <param name="unit_"></param>
        /// <returns></returns> 
        private static string rewardName(string name_, string body_, string unit_)
        {
            // The format string is fixed string 1745 of the TitleList category, and it receives
            // name, count and unit in that order.
            return string.Format(FixedStringManager.Instance.GetString(
                FixedStringAppCategory.ID.TitleList, 1745),
                name_, body_, unit_);
        }
    }

    //----------------------------------------------------------------
    /// <summary>
    /// 絞り込み管理クラス
    /// </summary> 
    public class FilterManager
    {
        /// <summary>
        /// 絞り込み条件
        /// </summary>
        public enum FilterType
        {
            /// <summary>三択なし</summary>
            None,
            /// <summary>開放条件到達時</summary>
            OpenFlgOn,
            /// <summary>未開放時</summary>
            OpenFlgOff,
        }

        /// <summary>
        /// Both lists are created once and afterwards only cleared and refilled by Exec, so a
        /// reference taken from ListMain, ListEvent or GetList keeps pointing at the current filter
        /// result.
        /// </summary>
        public FilterManager()
        {
            ListMain = new List<int>();
            ListEvent = new List<int>();
        }

        /// <summary>主なタイトル配布アイテム数</summary>
        public int CntMain { get; private set; }
        /// <summary>イベントタイトル配布アイテム数</summary>
        public int CntEvent { get; private set; }
        /// <summary>主なタイトル絞られた群</summary>
        public List<int> ListMain { get; private set; }
        ///  <summary>イベントタイトル絞られた群</summary>
        public List<int> ListEvent { get; private set; }

        /// <summary>
        /// 絞られた群取得
        /// </summary>
        /// <param name="eventType_">タイトル配布イベントの種類</param>
        /// <returns></returns> 
        public List<int> GetList(TitleEventType eventType_)
        {
            // Any type other than Main, None included, gets the event list.
            if (eventType_ == TitleEventType.Main) { return ListMain; } else { return ListEvent; }
        }

        /// <summary>
        /// 絞られたアイテム数取得
        /// </summary>
        /// <param name="eventType_"></param>
        /// <returns></returns> 
        public int GetCount(TitleEventType eventType_)
        {
            // As in GetList, any type other than Main returns the event count.
            if (eventType_ == TitleEventType.Main) { return CntMain; } else { return CntEvent; }
        }

        /// <summary>
        /// 絞り込み実行
        /// </summary>
        /// <param name="itemList_">絞る対象</param>
        /// <param name="filterType_">絞る条件</param> 
        public void Exec(Dictionary<int, ItemInfo> itemList_, FilterType filterType_)
        {
            // 初期化
            CntMain = 0;
            // Both counts and lists are reset, so each Exec rebuilds the result from scratch over
            // every item passed in, whichever category it belongs to.
            CntEvent = 0;
            ListMain.Clear();
            ListEvent.Clear();

            // The keys are copied first, so the order of the filtered lists follows the
            // dictionary's key enumeration order.
            List<int> keyList = new List<int>(itemList_.Keys);
            int keyCnt = keyList.Count;
            System.Action<ItemInfo> filter;
            // Only OpenFlgOn tests the open state; both None and OpenFlgOff take the branch that
            // keeps every Main and Event item.
            if (filterType_ == FilterType.OpenFlgOn)
            {
                filter = filterOpenFlgOn;
            }
            else
            {
                filter = filterOpenFlgNone;
            }

            // Example: for items Main open, Main unopened and Event open, OpenFlgOn gives CntMain
            // 1 and CntEvent 1, while None gives CntMain 2 and CntEvent 1.
            for (int i = 0; i < keyCnt; i++)
            {
                ItemInfo item = itemList_[keyList[i]];
                filter(item);
            }
        }

        /// <summary>
        /// 開放条件到達時絞り込み実行
        /// </summary>
        /// <param name="item_"></param> 
        private void filterOpenFlgOn(ItemInfo item_)
        {
            // Unopened items are skipped entirely, and an opened item is still dropped if its type
            // is None.
            if (item_.stateInfo.openFlg)
            {
                if (item_.eventType == TitleEventType.Main)
                {
                    CntMain++;
                    ListMain.Add(item_.titleId);
                }
                else if (item_.eventType == TitleEventType.Event)
                {
                    CntEvent++;
                    ListEvent.Add(item_.titleId);
                }
            }
        }

        /// <summary>
        /// 未開放条件も含め絞り込み実行
        /// </summary>
        /// <param name="item_"></param> 
        private void filterOpenFlgNone(ItemInfo item_)
        {
            // Items of type None are counted in neither list.
            if (item_.eventType == TitleEventType.Main)
            {
                CntMain++;
                ListMain.Add(item_.titleId);
            }
            else if (item_.eventType == TitleEventType.Event)
            {
                CntEvent++;
                ListEvent.Add(item_.titleId);
            }
        }
    }

    //----------------------------------------------------------------
    Dictionary<TitleEventType, List<int>> m_idList;
    /// <summary>
    /// Holds one scroll camera per category, filled by CreateItemList. OnFilter indexes it
    /// directly, so the current category must have been created first.
    /// </summary>
    Dictionary<TitleEventType, UIScrollViewCamera> m_cameraList;
    /// <summary>
    /// Holds every created item from both categories, keyed by title ID; filtering, row binding,
    /// selection and the reward counts all read the same ItemInfo objects.
    /// </summary>
    Dictionary<int, ItemInfo> m_itemInfoList;
    public FilterManager m_filter;

    int m_setTitleId;      // タイトル設定完了したID
    int m_selectTitleId;   // 現在選択しているID
    /// <summary>
    /// Stays None until SetTitleType is called, and in that state OnFilter refreshes the event
    /// camera, because only Main picks the main one.
    /// </summary>
    TitleEventType m_currentEventType;

    System.Action<ItemInfo> m_itemNotify;

    // セレクトイベント
    public delegate void ItemInfotDelegate(ItemInfo go);
    /// <summary>
    /// The click handler, RewardGet, SetItem and the default setters call this without a null
    /// check, so it must be assigned through SelectedEvent before any of them run.
    /// </summary>
    ItemInfotDelegate m_selectEventDelegate;

    // タイトル設定完了イベント
    ItemInfotDelegate m_setEventDelegate;
    //----------------------------------------------------------------
    /// <summary>
    /// コンストラクタ 
    /// </summary>
    protected override void onAwake()
    {
        m_idList = new Dictionary<TitleEventType, List<int>>();
        m_itemInfoList = new Dictionary<int, ItemInfo>();
        m_cameraList = new Dictionary<TitleEventType, UIScrollViewCamera>();
        m_filter = new FilterManager();

        m_selectTitleId = 0;
        m_setTitleId = 0;
        // These counters are only incremented while items are created, so they add up across both
        // CreateItemList calls until updateNotGetReward recounts them.
        NotGetRewardMainCnt = 0;
        NotGetRewardEventCnt = 0;

        // Reads the notified item's flags as they are at call time: if the item is selected or set
        // under a new ID, the previous holder's flag is cleared and the stored ID moves. The
        // scroll is then refreshed with top_ false, while FilterExec and SetDefault pass true.
        m_itemNotify = (MenuTitleListItemManager.ItemInfo notifyItem_) =>
         {
             // アイテムステート更新
             if (notifyItem_.stateInfo.selectFlg && notifyItem_.titleId != m_selectTitleId)
             {
                 ItemInfo selectItem;
                 // The clear is skipped when the previous ID has no stored item.
                 if (m_itemInfoList.TryGetValue(m_selectTitleId, out selectItem))
                 {
                     selectItem.stateInfo.selectFlg = false;
                 }
                 m_selectTitleId = notifyItem_.titleId;
             }
             if (notifyItem_.stateInfo.setFlg && notifyItem_.titleId != m_setTitleId)
             {
                 ItemInfo beforeSetItem;
                 if (m_itemInfoList.TryGetValue(m_setTitleId, out beforeSetItem))
                 {
                     beforeSetItem.stateInfo.setFlg = false;
                 }
                 m_setTitleId = notifyItem_.titleId;
             }
             OnFilter(false);
         }
        ;
    }

    public ItemInfotDelegate SelectedEvent
    {
        get { return m_selectEventDelegate; }
        set { m_selectEventDelegate = value; }
    }

    public ItemInfotDelegate SetedEvent
    {
        get { return m_setEventDelegate; }
        set { m_setEventDelegate = value; }
    }

    /// <summary>
    /// Returns null when the set ID matches no stored item, for example when the user's current
    /// title is not among the created titles.
    /// </summary>
    public ItemInfo SetedItem
    {
        get
        {
            ItemInfo result;
            if (m_itemInfoList.TryGetValue(m_setTitleId, out result))
            {
                return result;
            }
            else
            {
                return null;
            }
        }
    }

    /// <summary>
    /// IsAlreadySet, IsSelectOpen, IsSelectRewardGet, RewardGet and SetItem all dereference this
    /// without a null check, so an item must be selected before they are called.
    /// </summary>
    public ItemInfo SelectedItem
    {
        get
        {
            ItemInfo result;
            if (m_itemInfoList.TryGetValue(m_selectTitleId, out result))
            {
                return result;
            }
            else { return null; }
        }
    }

    public FilterManager Filter { get { return m_filter; } }

    /// <summary>
    /// These count opened titles whose reward has not been received yet, one counter per category.
    /// </summary>
    public int NotGetRewardMainCnt { get; private set; }
    public int NotGetRewardEventCnt { get; private set; }

    /// <summary>
    /// タイトルアイテムリストを実体番号として作成
    /// </summary>
    /// <param name="prefabPath_">プレハブのパス</param>
    /// <param name="eventType_">イベントタイプ</param>
    /// <param name="camera_">カメラ</param>
    /// <param name="tagName_"></param>
    /// <param name="result_">所持している総数と全ての数の取得結果</param>
    /// <returns></returns> 
    public IEnumerator CreateItemList(string prefabPath_, TitleEventType eventType_, UIScrollViewCamera camera_, string tagName_, System.Action<int, int> result_)
    {
        // The owned titles are indexed by ID so that each master entry can be checked with one
        // lookup; Dictionary.Add throws if the user data repeats a title_id.
        Dictionary<int, Comm.Core.Api.GenericObjects.User.UTitle.UTitleObject> haveTitleList = new Dictionary<int, Comm.Core.Api.GenericObjects.User.UTitle.UTitleObject>();
        MTitleObject[] masterList = SysMaster.Instance.m_title;
        // Overwritten on every call, so the item whose ID equals the user's current title is
        // flagged as set in whichever category contains it.
        m_setTitleId = SysUser.Instance.title_id;

        // Dictionary.Add throws if the same category is created twice, so each category can go
        // through this coroutine only once.
        m_idList.Add(eventType_, new List<int>());
        m_cameraList.Add(eventType_, camera_);

        // A null u_title leaves the map empty, and every title then comes out unopened.
        if (SysUser.Instance.u_title != null)
        {
            int haveLen = SysUser.Instance.u_title.Length;
            for (int i = 0; i < haveLen; ++i)
            {
                UTitleObject titile = SysUser.Instance.u_title[i];
                haveTitleList.Add(titile.title_id, titile);
            }
        }

        // 何件ごとにレスト挟むか
        int rest = 10;
        int itemCnt = 0;
        int haveCnt = 0;

        int len = masterList.Length;
        for (int i = 0; i < len; ++i)
        {
            // Main keeps only master rows with title_type 1; any other category keeps only rows
            // with title_type 2.
            if (eventType_ == TitleEventType.Main)
            {
                if (masterList[i].title_type != 1)
                {
                    continue;
                }
            }
            else if (masterList[i].title_type != 2)
            {
                continue;
            }

            // アイテムの登録
            int id = masterList[i].title_id;
            int nameId = masterList[i].title_name_id;
            int explainId = masterList[i].get_explanation_id;
            // Kept in master order; setItem uses this list to map a scroll index to a title ID.
            m_idList[eventType_].Add(id);

            // アイテム情報作成
            ItemInfo itemInfo = new ItemInfo();

            itemInfo.titleId = id;
            itemInfo.titleName = FixedStringManager.Instance.GetString(
                FixedStringAppCategory.ID.D_Title, nameId);
            itemInfo.explain = FixedStringManager.Instance.GetString(
                FixedStringAppCategory.ID.D_TitleText, explainId);
            itemInfo.eventType = eventType_;

            // Only the first reward entry is used; a null or empty reward list falls back to type
            // 0, option 0 and count 0.
            if (masterList[i].reward.item_event_info != null && 0 < masterList[i].reward.item_event_info.Length)
            {
                itemInfo.rewardType = masterList[i].reward.item_event_info[0].type;
                itemInfo.optionId = masterList[i].reward.item_event_info[0].option_id;
                itemInfo.rewardNum = masterList[i].reward.item_event_info[0].num;
            }
            else
            {
                itemInfo.rewardType = 0;
                itemInfo.optionId = 0;
                itemInfo.rewardNum = 0;
            }
            itemInfo.rewardBody = Reward.GetRewardName(itemInfo.rewardType, itemInfo.optionId, itemInfo.rewardNum);

            // ステート情報作成
            MenuTitleListItemMain.StateInfo stateInfo = new MenuTitleListItemMain.StateInfo();
            UTitleObject titleObj;
            // An owned title is opened and shows its own texture, and its reward counts as
            // received when receipt_flag is positive. An unowned title shows the texture loaded
            // for ID 0.
            if (haveTitleList.TryGetValue(id, out titleObj))
            {
                haveCnt++;
                stateInfo.openFlg = true;
                stateInfo.getFlg = titleObj.receipt_flag > 0 ? true : false;
                stateInfo.texture = GetTitleTexture(id);
            }
            else
            {
                stateInfo.openFlg = false;
                stateInfo.getFlg = false;
                stateInfo.texture = GetUnKnownTitleTexture();
            }
            // Selection always starts cleared; only the ID equal to the user's current title
            // starts as set.
            stateInfo.selectFlg = false;
            stateInfo.setFlg = false;
            if (m_setTitleId == id)
            {
                stateInfo.setFlg = true;
            }
            cntNotGetReward(eventType_, stateInfo);

            itemInfo.stateInfo = stateInfo;

            // マスターとは別にアイテム情報更新して保存
            m_itemInfoList.Add(id, itemInfo);

            // Yields after every 10th matching item. For example, 25 matching titles cause yields
            // after the 10th and the 20th.
            itemCnt++;
            if (itemCnt % rest == 0)
            {
                yield return false;
            }
        }

        // Filtering with None rebuilds the filter lists from all items stored so far in both
        // categories, but the camera receives only this category's count. m_idList keeps its own
        // list here; only FilterExec replaces it.
        m_filter.Exec(m_itemInfoList, FilterManager.FilterType.None);

        camera_.OnStart(prefabPath_, m_filter.GetCount(eventType_), tagName_,
            (int idx_, GameObject obj_) =>
            {
                // The lambda reads m_selectEventDelegate when the camera binds a row, so a
                // listener assigned later reaches only rows bound after that.
                setItem(idx_, obj_, eventType_, m_selectEventDelegate);
            }, null
        );

        // Reports the owned count and the total for this category; owning 3 of 12 event titles
        // gives (3, 12).
        result_(haveCnt, itemCnt);

        yield return true;
    }

    /// <summary>
    /// アイテムの情報を設定
    /// </summary>
    /// <param name="idx_"></param>
    /// <param name="target_"></param>
    /// <param name="eventType_"></param>
    /// <param name="selectEvent_"></param>
    private void setItem(int idx_, GameObject target_, TitleEventType eventType_, ItemInfotDelegate selectEvent_)
    {
        List<int> idList;
        // Uses the category's current ID list, which after FilterExec is the filtered list, so
        // idx_ is a position in the filtered order.
        if (m_idList.TryGetValue(eventType_, out idList))
        {
            ItemInfo itemInfo;
            int id = idList[idx_];
            // Leaves the row unbound if the ID has no stored item.
            if (!m_itemInfoList.TryGetValue(id, out itemInfo))
            {
                return;
            }

            MenuTitleListItemMain item = target_.GetComponent<MenuTitleListItemMain>();
            // On a click, the shared select and set state is updated before the callback is
            // forwarded to selectEvent_.
            item.SetBtnEvent(itemInfo, (MenuTitleListItemManager.ItemInfo itemInfo_) =>
            {
                m_itemNotify(itemInfo_);
                selectEvent_(itemInfo_);
            });
        }
    }

    /// <summary>
    /// 絞り込みの実行と絞られた数の更新をかける
    /// </summary>
    /// <param name="filterType_"></param>
    public void FilterExec(FilterManager.FilterType filterType_)
    {
        m_filter.Exec(m_itemInfoList, filterType_);
        // From here on, the m_idList entries are the filter's own list objects, so any later Exec
        // refills them in place.
        m_idList[TitleEventType.Main] = m_filter.ListMain;
        m_idList[TitleEventType.Event] = m_filter.ListEvent;
        OnFilter(true);
    }

    /// <summary>
    /// 絞られたアイテム数でスクロールを再設定
    /// </summary>
    public void OnFilter(bool top_ = false)
    {
        // Refreshes only the camera of the category chosen by SetTitleType, using the count from
        // the last Exec.
        if (m_currentEventType == TitleEventType.Main)
        {
            m_cameraList[TitleEventType.Main].OnFilter(m_filter.CntMain, top_);
        }
        else
        {
            m_cameraList[TitleEventType.Event].OnFilter(m_filter.CntEvent, top_);
        }
    }

    private void cntNotGetReward(TitleEventType eventType_, MenuTitleListItemMain.StateInfo stateInfo_)
    {
        // Counts a title only if it is opened and its reward has not been received.
        if (stateInfo_.openFlg && !stateInfo_.getFlg)
        {
            if (eventType_ == TitleEventType.Main)
            {
                NotGetRewardMainCnt++;
            }
            else if (eventType_ == TitleEventType.Event)
            {
                NotGetRewardEventCnt++;
            }
        }
    }

    private void updateNotGetReward()
    {
        // Resets and recounts over every stored item, so the totals follow any flag change.
        NotGetRewardMainCnt = 0;
        NotGetRewardEventCnt = 0;

        List<int> keyList = new List<int>(m_itemInfoList.Keys);
        int keyCnt = keyList.Count;

        for (int i = 0; i < keyCnt; i++)
        {
            ItemInfo item = m_itemInfoList[keyList[i]];
            cntNotGetReward(item.eventType, item.stateInfo);
        }
    }

    public void RewardGet()
    {
        // The recount runs after the state change so that the totals are read from the updated
        // item. The listener and the scroll refresh follow.
        SelectedItem.stateInfo.GetOn();
        updateNotGetReward();
        m_selectEventDelegate(SelectedItem);
        OnFilter();
    }

    /// <summary>
    /// 現在選択しているアイテムが本来設定済みだったか
    /// </summary>
    /// <returns></returns>
    public bool IsAlreadySet()
    {
        return SelectedItem.stateInfo.setFlg;
    }

    /// <summary>
    /// 現在選択しているアイテムが開封後か
    /// </summary>
    /// <returns></returns>
    public bool IsSelectOpen()
    {
        return SelectedItem.stateInfo.openFlg;
    }

    /// <summary>
    /// 現在選択しているアイテムが報酬受取済か
    /// </summary>
    /// <returns></returns>
    public bool IsSelectRewardGet()
    {
        return SelectedItem.stateInfo.getFlg;
    }

    /// <summary>
    /// タイトルのタイプを切り替える
    /// </summary>
    /// <param name="type_"></param>
    public void SetTitleType(TitleEventType type_)
    {
        m_currentEventType = type_;
    }

    /// <summary>
    /// 現在選択しているアイテムをセット
    /// </summary>
    public void SetItem()
    {
        // m_itemNotify moves m_setTitleId only if the item's setFlg is true at call time, which is
        // why the item's state is changed first.
        SelectedItem.stateInfo.SetOn();
        m_itemNotify(SelectedItem);
        m_setEventDelegate(SelectedItem);
        m_selectEventDelegate(SelectedItem);
    }

    public void SetDefault()
    {
        // Reuses the stored set and selected items and notifies their listeners. Where no item is
        // stored, it falls back to the first main ID, then scrolls to the top.
        setItemDefault();
        selectItemDefault();
        OnFilter(true);
    }

    private void setItemDefault()
    {
        if (SetedItem != null)
        {
            m_setEventDelegate(SetedItem);
        }
        else
        {
            // The fallback always takes the first ID in the main list, even when the event
            // category is current. An empty list leaves nothing set and the set listener is not
            // called.
            List<int> idList = m_idList[TitleEventType.Main];
            int idLen = idList.Count;
            if (idLen < 1) { return; }
            int id = idList[0];
            m_setTitleId = id;
            ItemInfo item = m_itemInfoList[id];
            item.stateInfo.SetOn();
            m_setEventDelegate(item);
        }
    }

    private void selectItemDefault()
    {
        if (SelectedItem != null)
        {
            m_selectEventDelegate(SelectedItem);
        }
        else
        {
            // Same fallback as setItemDefault, but for the selection. The ID is assigned directly,
            // without clearing any other item's flag.
            List<int> idList = m_idList[TitleEventType.Main];
            int idLen = idList.Count;
            if (idLen < 1) { return; }
            int id = idList[0];
            m_selectTitleId = id;
            ItemInfo item = m_itemInfoList[id];
            item.stateInfo.SelectOn();
            m_selectEventDelegate(item);
        }
    }

    /// <summary>
    /// The texture for unknown titles is the title texture loaded for ID 0.
    /// </summary>
    public Texture GetUnKnownTitleTexture()
    {
        return GetTitleTexture(0);
    }

    public Texture GetTitleTexture(int titleId_)
    {
        // Always loads under the fixed tag TitleList, whatever tag was passed to CreateItemList.
        return AppResourceManager.Load<Texture>(SysPath.GetTitle(titleId_), "TitleList");
    }
}
