/*
 * Builds the event reward dialog's two scrollable lists, point rewards and ranking rewards, and
 * switches between them with tab buttons. Init must run first: it stores the event ID, picks which
 * serialized scroll views are current for the event type, loads the base point reward list and
 * registers setPointItem and setRankingItem as the per-row callbacks that read from
 * EventRewardObject and EventRankingRewardObjectList. SetLoop, SetOutingSpotList and ClearSort
 * then rebuild that list. The nested LoopRewardItem appends generated repeating rewards past the
 * highest master threshold, and the sort helpers put unreached rows first and reached rows after
 * them in descending order. AllReset then recolours or hides the tabs and resizes the scroll views
 * to the rebuilt list lengths.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Comm.Core.Api.GenericObjects;
using Comm.Core.Api.GenericObjects.Master;
using Comm.Core.Api.GenericObjects.Master.MEvent;
using Comm.Core.Api.GenericObjects.Master.MEventPointLoopReward;
using Comm.Core.Api.GenericObjects.Master.MEventRankingReward;
using Comm.Core.Api.GenericObjects.Others.RankingBorderInfo;
using Comm.Core.Api.GenericObjects.User.UEventOutingSpot;

/// <summary>
/// イベントリワード表示クラス
/// </summary>
public class UIDialogRewardListScrollMain : MonoBehaviour
{
    /// <summary>
	/// デフォルトのイベントID(2016宴)
	/// </summary>
	private const int DefaultEventID = 0;

    #region  define
    /// <summary>
    /// 使用するPrefabの種類
    /// </summary>
    public enum PrefabType
    {
        Default = 0,
        Outing = 1,
    }

    /// <summary>
    /// 開くタブの設定
    /// </summary>
    public enum RewardTab
    {
        /// <summary>
        /// None matches no case in AllReset or resetTab, so passing it changes nothing.
        /// </summary>
        None = -1,
        Point,
        Ranking,
        PointEtude,
        PointPetit,
        PointOutingMap,
        PointOutingTop,
        RankingOutingTop,
    }
    #endregion

    #region  ループ報酬アイテムのクラス
    /// <summary>
    /// Generates reward rows that repeat beyond the highest point threshold of a master list. It
    /// holds one cycle of loop rewards, for either the whole event or a single outing spot, and
    /// AddLoopRewardItem expands that cycle into rows. One of the two Set methods must run before
    /// AddLoopRewardItem, because itemAdditionPoint stays zero until then and the add returns its
    /// input unchanged.
    /// </summary>
    private class LoopRewardItem
    {
        /// <summary>
        /// ループイベントが含まれているリスト位置
        /// </summary>
        private const int ItemEventInfoObjectNum = 1;

        /// <summary>
        /// ループ報アイテムのリスト
        /// </summary>
        private List<Sys.RewardItem> m_rewardItemList;
        /// <summary>
        /// Filled by SetLoopSpotRewardItem; once it is non-null, RewardItemList serves it instead
        /// of the event-wide list.
        /// </summary>
        private List<Sys.RewardItem> m_spotRewardItemList;

        /// <summary>
        /// ループイベントが一周する数
        /// </summary>
        private int m_loopItemMax;

        /// <summary>
        /// 現在地のループイベントの数
        /// </summary>
        private int m_loopCurrntSpotItemMax;

        /// <summary>
        /// ギフトポイントの最大pt値
        /// </summary>
        public int maxItemPoint;

        /// <summary>
        /// ループイベントの最大pt値が含むID
        /// </summary>
        public int lastRewardItemID;

        /// <summary>
        /// ループイベントが続ける数
        /// </summary>
        public int loopItemCount;

        /// <summary>
        /// ループイベントが続いた時のアイテムの数
        /// </summary>
        public int itemAdditionPoint;

        /// <summary>
        /// pt値の間隔
        /// </summary>
        public int? pointSpacing;

        /// <summary>
        /// Spot whose loop list is held. It is null until SetLoopSpotRewardItem runs, and once set,
        /// AddLoopRewardItem stamps it as spot_id on every generated row.
        /// </summary>
        public System.Nullable<Sys.OutingSpot> currentSpot;

        public List<Sys.RewardItem> RewardItemList
        {
            get
            {
                return this.m_spotRewardItemList != null ? m_spotRewardItemList : m_rewardItemList;
            }
        }

        /// <summary>
        /// 現在のアイテムループ数
        /// </summary>
        public int LoopItemMax
        {
            // A spot with no loop rows gives 0 here, so the event-wide count is used instead.
            get { return m_loopCurrntSpotItemMax != 0 ? m_loopCurrntSpotItemMax : m_loopItemMax; }
        }

        /// <summary>
        /// ループ報酬アイテムの取得
        /// </summary>
        /// <param name="event_id">イベントID</param>
        public void SetLoopRewardItem(int event_id)
        {
            // Rebuilt from scratch on each call, so calling it twice does not duplicate entries.
            m_rewardItemList = new List<Sys.RewardItem>();
            MEventObject eventObject = SysMaster.GetEventObjectPassEventId(event_id);
            // When the event row is missing, the spacing becomes 0, which makes itemAdditionPoint
            // 0 and turns AddLoopRewardItem into a no-op.
            pointSpacing = eventObject != null ? eventObject.loop_interval_point : 0;
            List<MEventPointLoopRewardObject> sys = SysMaster.GetEventPointLoopRewardObjectList(event_id);
            // Counts every master row, including rows skipped below for lacking item info, so the
            // cycle length can exceed the number of items held.
            m_loopItemMax = sys != null ? sys.Count : 0;
            // Points covered by one full cycle of loop rewards; e.g. a spacing of 1000 with 3 rows
            // gives 3000.
            itemAdditionPoint = pointSpacing.HasValue ? (pointSpacing.Value * m_loopItemMax) : 0;

            //レスポンスデータから報酬を取得
            for (int i = 0; i < m_loopItemMax; i++)
            {
                var rewardObj = sys[i];
                if (rewardObj != null
                    && rewardObj.reward != null
                    && rewardObj.reward.item_event_info != null
                    && rewardObj.reward.item_event_info.Length > 0)
                {
                    // Only the first item of each row's item list is taken.
                    var eventinfo = sys[i].reward.item_event_info[0];
                    Sys.RewardItem rewardItem = new Sys.RewardItem(eventinfo.type, eventinfo.num, eventinfo.option_id);
                    m_rewardItemList.Add(rewardItem);
                }
                else
                {
                    App.Assert("ループ報酬をAPIから取得できません");
                    continue;
                }
            }
        }

        /// <summary>
        /// 現在地のループ報酬アイテムの取得
        /// </summary>
        /// <param name="event_id">イベントID</param>
        public void SetLoopSpotRewardItem(int event_id, Sys.OutingSpot spot)
        {
            //ClearSortでこの処理が走らないように続く４行のreturnを追加
            if (currentSpot.HasValue == true && currentSpot == spot)
            {
                // Same spot as last time: the spot list and counts are kept as they are.
                return;
            }

            // The list is created for the first spot and cleared for later ones, so the same
            // instance is reused.
            if (!currentSpot.HasValue)
            {
                m_spotRewardItemList = new List<Sys.RewardItem>();
            }
            else
            {
                m_spotRewardItemList.Clear();
            }

            currentSpot = spot;

            MEventObject eventObject = SysMaster.GetEventObjectPassEventId(event_id);
            pointSpacing = eventObject != null ? eventObject.loop_interval_point : 0;

            //ここから現在地でのリワード計算
            List<MEventPointLoopRewardObject> sys = SysMaster.GetEventPointLoopRewardObjectList(event_id);
            m_loopItemMax = sys != null ? sys.Count : 0;

            //レスポンスデータから報酬を取得
            for (int i = 0; i < m_loopItemMax; i++)
            {
                var rewardObj = sys[i];
                if (rewardObj != null
                    && rewardObj.reward != null
                    && rewardObj.reward.item_event_info != null
                    && rewardObj.reward.item_event_info.Length > 0 )
                {
                    // Rows for other spots are dropped, leaving only this spot's loop cycle.
                    if( currentSpot != (Sys.OutingSpot)rewardObj.spot_id )
                    {
                        continue;
                    }

                    var eventinfo = sys[i].reward.item_event_info[0];
                    Sys.RewardItem rewardItem = new Sys.RewardItem(eventinfo.type, eventinfo.num, eventinfo.option_id);
                    m_spotRewardItemList.Add(rewardItem);
                }
                else
                {
                    App.Assert("ループ報酬をAPIから取得できません");
                    continue;
                }
            }

            // m_loopItemMax still holds the event-wide row count; the spot count is kept
            // separately, and LoopItemMax prefers it when nonzero.
            m_loopCurrntSpotItemMax = m_spotRewardItemList != null ? m_spotRewardItemList.Count : 0;
            // Cycle width for this spot only; e.g. a spacing of 500 with 2 spot rows gives 1000.
            itemAdditionPoint = pointSpacing.HasValue ? (pointSpacing.Value * m_loopCurrntSpotItemMax) : 0;
        }

        /// <summary>
        /// ギフトポイントのマスタデータにアイテムを入れる。(loop)
        /// </summary>
        /// <param name="list">ギフトポイントのマスタデータリスト</param>
        /// <param name="eventPoint">UEventObjectから取っているビンゴつポイント</param>
        /// <returns>アイテムが入ったギフトポイントマスタデーター</returns>
        public List<MEventPointRewardObjectExtension> AddLoopRewardItem(List<MEventPointRewardObjectExtension> list, int event_id, long eventPoint)
        {

            // No spacing or no loop rows means there is nothing to add, and the same list instance
            // is returned.
            if (itemAdditionPoint <= 0)
            {
                return list;
            }

            //まずギフトポイントにある報酬アイテムとpt値を取って新しいリストに入る
            List<MEventPointRewardObjectExtension> rewardObjList = new List<MEventPointRewardObjectExtension>();
            int count = list.Count;
            int maxEIndex = 0;
            // Empty input has no highest threshold to extend from, so it is returned as is.
            if (count == 0)
            {
                return list;
            }

            // Copies every row into a new list while tracking the index of the highest
            // min_event_point; the strict comparison keeps the first such row on ties.
            for (int i = 0; i < count; i++)
            {
                rewardObjList.Add(list[i]);
                int nextPtMax = rewardObjList[maxEIndex].min_event_point;
                int ptMax = rewardObjList[i].min_event_point;
                if (nextPtMax < ptMax)
                {
                    maxEIndex = i;
                }
            }

            App.Assert(maxEIndex >= 0, "[addLoopRewardItem]のindexがマイナスです");

            //取ってきたリストから、一番高いアイテム、pt値、IDを取る
            maxItemPoint = list[maxEIndex].min_event_point;
            // Generated rows get IDs counting up from this one; e.g. 120 yields 121, 122 and so
            // on.
            lastRewardItemID = list[maxEIndex].event_point_reward_id;

            //Unity側に9桁以上の数値が入ってもエラーにならないように
            //団員ポイントの最大値を取っておく
            long maxPt = ( (eventPoint <= 999999999L) ? eventPoint : 999999999L );

            //団員ポイントからギフトポイントの最大値を計算しからループ数を計算する
            int ptDefference = (int)maxPt - maxItemPoint;
            // When points are below the highest threshold, no loop entries are generated.
            loopItemCount = 0;
            // Points are capped at 999999999 before the int cast. A negative difference leaves
            // loopItemCount at 0, a difference of exactly zero gives one cycle, and a positive
            // difference gives enough whole cycles to pass the current point.
            if (ptDefference >= 0)
            {
                if (ptDefference > 0)
                {
                    App.Assert((itemAdditionPoint + 1) != 0, "AddLoopRewardItem関数の中で割り算できません");
                    // Example: a spacing of 1000 and 3 loop rows (cycle 3000), highest threshold
                    // 50000, points 57500. The difference is 7500, 7500/3000 = 2, plus 1 gives 3
                    // cycles, so 9 rows at 51000 through 59000. itemAdditionPoint is positive here
                    // because of the early return above.
                    loopItemCount = ((ptDefference / itemAdditionPoint) + 1) * LoopItemMax;
                }
                else
                {
                    loopItemCount = LoopItemMax;
                }
            }

            //報酬の数分でループ
            for (int i = 0; i < loopItemCount; i++)
            {
                // Each generated row carries one reward item taken from the cycle.
                MEventPointRewardObjectExtension eventPointRewardObj = new MEventPointRewardObjectExtension();
                int index = i + 1;
                eventPointRewardObj.event_id = event_id;
                if( currentSpot.HasValue == true )
                {
                    eventPointRewardObj.spot_id = (int)currentSpot.Value;
                }
                eventPointRewardObj.event_point_reward_id = lastRewardItemID + index;
                // pointSpacing has a value here, since itemAdditionPoint could only be positive if
                // it did. Row n sits n spacings above the highest threshold.
                eventPointRewardObj.min_event_point = ((pointSpacing.Value) * index) + maxItemPoint;
                eventPointRewardObj.reward = new Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject();
                eventPointRewardObj.reward.item_event_info = new Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject[1];
                eventPointRewardObj.reward.item_event_info[0] = new Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject();

                // Items repeat in cycle order, so row i gets item i modulo the cycle length.
                Sys.RewardItem rewardItem = RewardItemList[i % LoopItemMax];
                var obj = eventPointRewardObj.reward.item_event_info[0];
                obj.type = rewardItem.type;
                obj.option_id = rewardItem.option_id;
                obj.num = rewardItem.num;

                //リミットは９桁の手前で留めばいい
                if (eventPointRewardObj.min_event_point >= 999999999) { break; }
                // On reaching the nine-digit limit the loop breaks before this line, so the row
                // that hit the limit is not added.
                eventPointRewardObj.SetSpotEnable(true);
                rewardObjList.Add(eventPointRewardObj);
            }

            // A new list holding the master rows followed by the generated loop rows in ascending
            // point order.
            return rewardObjList;
        }
    }
    #endregion

    /// <summary>
    /// ポイントタブボタン
    /// </summary>
    [SerializeField]
    private CommonDialogTabButton m_pointTab;

    /// <summary>
    /// ランキングタブボタン
    /// </summary>
    [SerializeField]
    private CommonDialogTabButton m_rankingTab;

    /// <summary>
    /// ポイント表示クラス
    /// </summary>
    [SerializeField]
    private UIDialogRewardListScroll[] m_pointReward;

    /// <summary>
    /// ランキング表示クラス
    /// </summary>
    [SerializeField]
    private UIDialogRewardListScroll[] m_rankingReward;

    /// <summary>
    /// ギフトポイントプレハブを切り替えるEventTypeプロパティ
    /// </summary>
    private Sys.EventType m_eventType = Sys.EventType.Normal;

    /// <summary>
    /// 表示クラス
    /// </summary>
    private UIDialogRewardListScroll m_cureentPointReward;
    /// <summary>
    /// Ranking scroll chosen by Init: index 1 of m_rankingReward for Outing events and index 0 for
    /// the other tabbed types. Etude and Petit do not assign it.
    /// </summary>
    private UIDialogRewardListScroll m_cureentRankingReward;

    /// <summary>
    /// 特攻ユニット名ID
    /// </summary>
    private string m_tagName;
    /// <summary>
    /// Copied from the event master in Init and overridden for event type 5. Having a value selects
    /// the count label instead of the point label on the point tab, and it is passed to every point
    /// and ranking row.
    /// </summary>
    private int? m_unitNameID;

    private int m_eventID;
    /// <summary>
    /// Spot last shown by SetOutingSpotList; a repeated call with the same spot skips rebuilding
    /// the spot list.
    /// </summary>
    private System.Nullable<Sys.OutingSpot> m_spot;
    /// <summary>
    /// Loop helper. SetLoop always replaces it with a new instance, while SetOutingSpotList creates
    /// one only if none exists.
    /// </summary>
    private LoopRewardItem m_loopRewardItemList;
    /// <summary>
    /// Rows for the selected outing spot. Once set, this is what EventRewardObject returns, and
    /// AllReset with PointOutingMap needs it to exist.
    /// </summary>
    private List<MEventPointRewardObjectExtension> m_eventSpotRewardObject;

    /// <summary>
    /// ギフトポイントマスタデーターが作られるまでrewardObjectの変わりに使われるリスト
    /// </summary>
    private List<MEventPointRewardObjectExtension> m_eventRewardObject = new List<MEventPointRewardObjectExtension>();

    /// <summary>
    /// Ranking border data handed unchanged to every ranking row; it can be set from outside but
    /// read only here.
    /// </summary>
    public RankingBorderInfoObject[] Body
    {
        private get;
        set;
    }

    /// <summary>
    /// 報酬ポイントリスト
    /// </summary>
    public List<MEventPointRewardObjectExtension> EventRewardObject
    {
        get
        {
            App.Assert(m_eventID != DefaultEventID, "m_eventIDが未設定です");

            // The spot list takes precedence whenever it exists, so after SetOutingSpotList the
            // point scroll rows come from that spot's list.
            return this.m_eventSpotRewardObject != null ? m_eventSpotRewardObject : m_eventRewardObject;
        }
    }

    /// <summary>
    /// 報酬ランキングリスト
    /// </summary>
    public List<MEventRankingRewardObject> EventRankingRewardObjectList
    {

        get
        {
            App.Assert(m_eventID != DefaultEventID, "m_eventIDが未設定です");

            // Read from master data on every access, and setRankingItem reads it several times per
            // row.
            return SysMaster.GetEventRankingRewardObjectList( m_eventID );
        }
    }

    /// <summary>
    /// ユーザポイント。
    /// </summary>    
    public long EventPoint
    {
        // Read from user data on each access rather than cached, so sortListClear and each row see
        // the current value.
        get
        {
            App.Assert(m_eventID != DefaultEventID, "m_eventIDが未設定です");
            //動作状況が報酬によって変わるのでレスポンスから値を取得する
            return SysUser.GetEventPoint( m_eventID );
        }
    }

    /// <summary>
    /// 初期化
    /// </summary>
    /// <param name="eventID">イベントID</param>
    /// <param name="tagName">タグ名</param>
    public void Init(int eventID, string tagName)
    {
        // Must be set before the list and point getters are used, since they assert it differs
        // from DefaultEventID.
        m_eventID = eventID;

        m_tagName = tagName;

        //イベントタイプを判定
        MEventObject evntObj = SysMaster.GetEventObjectPassEventId(m_eventID);
        // The event row is dereferenced without a check, so the event ID must exist in master
        // data.
        m_eventType = (Sys.EventType)evntObj.event_type;

        //特攻ユニット名ID
        m_unitNameID = evntObj.unit_name_id;

        //スクロールビューの削除
        allHideScrollView();

        // Every scroll view has just been hidden, and only the point scroll chosen here is shown.
        // Event types not listed keep whatever scrolls were current before.
        switch( m_eventType )
        {
            case Sys.EventType.Normal:
            case Sys.EventType.Season:
            case Sys.EventType.Vote:
            case Sys.EventType.Camp:
                m_cureentPointReward	= m_pointReward[0];
                m_cureentRankingReward	= m_rankingReward[0];
                m_cureentPointReward.SetScrollAvtive(true);
                break;
            case Sys.EventType.Outing:
                m_cureentPointReward	= m_pointReward[0];
                m_cureentRankingReward	= m_rankingReward[1];
                m_cureentPointReward.SetScrollAvtive(true);
                break;
            case Sys.EventType.Etude:
            case Sys.EventType.Petit:
                m_cureentPointReward	= m_pointReward[0];
                m_cureentPointReward.SetScrollAvtive(true);
                break;
        }

        // The base list is loaded before the point scroll is initialised, so later row callbacks
        // have data.
        setInitList();
        m_cureentPointReward.Init(m_eventType, m_tagName);
		
		// event_type == 5 は取得数になるので的腸で上書き
		if( evntObj.event_type == 5 ) {
			// Runs after the point scroll's Init, so the override reaches only the tab label and
			// the row callbacks set up below.
			m_unitNameID = 896;
		}
        switch( m_eventType )
        {
            case Sys.EventType.Normal:
            case Sys.EventType.Season:
            case Sys.EventType.Vote:
            case Sys.EventType.Camp:
            case Sys.EventType.Outing:
                // These event types have both tabs: the ranking scroll is set up and both tab
                // buttons get click handlers.
                m_cureentRankingReward.Init(m_eventType, m_tagName);
                setTabLabel(m_unitNameID);

                m_cureentPointReward.InitScrollView(setPointItem);
                m_cureentRankingReward.InitScrollView(setRankingItem);

                m_pointTab.SetDelegate(onClickPointTab);
                m_rankingTab.SetDelegate(onClickRankingTab);
                break;
            // Etude and Petit show only the point list; no tab handlers or ranking callbacks are
            // registered.
            case Sys.EventType.Etude:
            case Sys.EventType.Petit:
                m_cureentPointReward.InitScrollView(setPointItem);
                break;
        }
    }

    /// <summary>
    /// ループ報酬処理
    /// </summary>
    public void SetLoop()
    {
        // ループ報酬割るためにインスタンス作る
        m_loopRewardItemList = new LoopRewardItem();
        // Uses the event-wide loop cycle and the user's total event points.
        m_loopRewardItemList.SetLoopRewardItem(m_eventID);
        // リストにループ報酬追加
        m_eventRewardObject = m_loopRewardItemList.AddLoopRewardItem(m_eventRewardObject, m_eventID, EventPoint);

        // リストをソート
        m_eventRewardObject = this.sortListClear(this.m_eventRewardObject);
    }

    /// <summary>
    /// Picks the point scroll for the outing top view, then re-sorts the full list by each row's
    /// own spot progress. With no spot argument, the first row's loop flag is set to false.
    /// </summary>
    public void ClearSort()
    {
        outingTopReward();
        m_eventRewardObject = this.sortOutingListClear(this.m_eventRewardObject);
    }

    /// <summary>
    /// Resets the tabs first, then resizes the scroll views for the given tab; the ranking count is
    /// re-read from master data each time.
    /// </summary>
    public void AllReset( RewardTab rewardTab )
    {
        resetTab( rewardTab );

        switch(rewardTab)
        {
            case RewardTab.Point:
            case RewardTab.PointOutingTop:
                // Both lists are resized, but only the selected one is shown and animated.
                m_cureentPointReward.ResetScrollView( m_eventRewardObject.Count );
                m_cureentRankingReward.ResetScrollView( this.EventRankingRewardObjectList.Count );
                m_cureentPointReward.SetScrollAvtive( true );
                m_cureentRankingReward.SetScrollAvtive( false );
                m_cureentPointReward.OnMassegeAnimetion();
            break;
            case RewardTab.Ranking:
            case RewardTab.RankingOutingTop:
                m_cureentPointReward.ResetScrollView( m_eventRewardObject.Count );
                m_cureentRankingReward.ResetScrollView( this.EventRankingRewardObjectList.Count );
                m_cureentPointReward.SetScrollAvtive( false );
                m_cureentRankingReward.SetScrollAvtive( true );
                m_cureentRankingReward.OnMassegeAnimetion();
            break;
            case RewardTab.PointEtude:
            case RewardTab.PointPetit:
                m_cureentPointReward.ResetScrollView( m_eventRewardObject.Count );
            break;
            case RewardTab.PointOutingMap:
                // Uses the spot list's length, so SetOutingSpotList must have run before this tab
                // is reset.
                m_cureentPointReward.ResetScrollView( m_eventSpotRewardObject.Count );
                m_cureentRankingReward.SetScrollAvtive( false );
            break;
        }
    }

    /// <summary>
    /// Shows the rewards for one outing spot on point scroll 0, extending them with that spot's
    /// loop cycle when the user has cleared it.
    /// </summary>
    public void SetOutingSpotList(Sys.OutingSpot spot)
    {
        if (m_loopRewardItemList == null)
        {
            m_loopRewardItemList = new LoopRewardItem();
        }

        // If outingTopReward switched to the top scroll, the default point scroll is brought back,
        // re-initialised and given its message.
        if (m_cureentPointReward != m_pointReward[0])
        {
            m_cureentPointReward.SetScrollAvtive(false);
            m_cureentPointReward = m_pointReward[0];
            m_cureentPointReward.Init(m_eventType, m_tagName);
            m_cureentPointReward.InitScrollView(setPointItem);
            m_cureentPointReward.SetScrollAvtive(true);
            
            String messege = SysString.GetEvent( FixedStringAppStringEvent.ID.Ev_Text03 );
            m_cureentPointReward.SetAnimMassege( messege );
        }

        // The spot list is rebuilt only when the spot changes; the message animation at the end
        // plays either way.
        if (this.m_spot == null || this.m_spot != spot)
        {
            this.m_spot = spot;
            //開いた場所の報酬のリストを作る
            List<MEventPointRewardObjectExtension> list = new List<MEventPointRewardObjectExtension>();
            int count = this.m_eventRewardObject.Count;
            MEventPointRewardObjectExtension obj = new MEventPointRewardObjectExtension();
            for (int i = 0; i < count; i++)
            {
                obj = this.m_eventRewardObject[i];
                // The spot enum value is compared with each row's numeric spot_id.
                if (this.m_spot == (Sys.OutingSpot)obj.spot_id)
                {
                    // Each matching row is marked spot-enabled before it is kept.
                    obj.SetSpotEnable(true);
                    list.Add(obj);
                }
            }
            this.m_eventSpotRewardObject = list;

            //その場所の報酬より団員ptが高いならループ
            List<UEventOutingSpotObject> outingSpotList = SysUser.GetEventOutingSpotList(m_eventID);

            // The user's spot list is indexed by spot value minus one, so spot n reads entry n-1.
            // Only spots up to the list's length are handled; beyond that, the filtered list stays
            // unsorted.
            if ((int)this.m_spot.Value <= outingSpotList.Count)
            {
                var useEvent = outingSpotList[ (int)(this.m_spot.Value) - 1];
                // Cleared spots get loop rows computed from that spot's own event points rather
                // than the total. The list is then sorted with the spot, so its first row's loop
                // flag reflects whether the spot is cleared.
                if (useEvent.clear_flag != 0)
                {
                    long point = useEvent.event_point;

                    m_loopRewardItemList.SetLoopSpotRewardItem(m_eventID,spot);
                    m_eventSpotRewardObject = m_loopRewardItemList.AddLoopRewardItem(this.m_eventSpotRewardObject, m_eventID, point);
                }
                //並び替え
                this.m_eventSpotRewardObject = this.sortOutingListClear(this.m_eventSpotRewardObject, spot);
            }
        }

        m_cureentPointReward.OnMassegeAnimetion();
    }


    /// <summary>
    /// スクロールの表示を切る
    /// </summary>
    private void allHideScrollView()
    {
        // Hides every point and ranking scroll view so Init can show only the ones chosen for the
        // event type.
        for (int i = 0, n = m_pointReward.Length; i < n; i++)
        {
            UIDialogRewardListScroll rewardlScroll = m_pointReward[i];
            rewardlScroll.SetScrollAvtive(false);
        }
        for (int i = 0, n = m_rankingReward.Length; i < n; i++)
        {
            UIDialogRewardListScroll rewardlScroll = m_rankingReward[i];
            rewardlScroll.SetScrollAvtive(false);
        }
    }

    /// <summary>
    /// Tabのラベルを設定
    /// </summary>
    /// <param name="unit_name_id"></param>
    private void setTabLabel(int? unit_name_id)
    {
        // With no unit name ID the second label part is the point label; any ID, including the
        // type-5 override, gives the count label.
        bool is_default = !unit_name_id.HasValue;

        string t1 = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Reward02);
        string t2 = is_default
            ? SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Point)
            : SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_GetNum);

        m_pointTab.SetFormatTablabel(t1, t2);
    }

    /// <summary>
    /// Rewardの内容を表示
    /// </summary>
    /// <param name="index">インデックス</param>
    /// <param name="prefab">プレハブ</param>
    private void setPointItem(int index, UnityEngine.GameObject prefab)
    {
        // Callback from the point scroll. The index must fall inside EventRewardObject, which is
        // the spot list when one exists.
        App.Assert(0 <= index && index < this.EventRewardObject.Count, "setPointItemのインデックスが正しくありません");

        UIDialogRewardListItem01 rewardlistItem01 = prefab.GetComponent<UIDialogRewardListItem01>();
        MEventPointRewardObjectExtension eventRewardObject = this.EventRewardObject[index];

        // The row receives the user's total event points, not a spot's points.
        rewardlistItem01.Init(m_eventID, eventRewardObject, this.EventPoint, m_unitNameID,m_tagName);
    }

    /// <summary>
    /// Rankingの内容を表示
    /// </summary>
    /// <param name="index">インデックス</param>
    /// <param name="prefab">プレハブ</param>
    private void setRankingItem(int index, UnityEngine.GameObject prefab)
    {
        // Callback from the ranking scroll; each row's rank range is derived from the row before
        // it.
        App.Assert(0 <= index &&  index < this.EventRankingRewardObjectList.Count, "setRankingItemのインデックスが正しくありません");

        UIDialogRewardListItem02 rewardlistItem02 = prefab.GetComponent<UIDialogRewardListItem02>();
        MEventRankingRewardObject eventRankingRewardObject = this.EventRankingRewardObjectList[index];

        int minRank = 1;

        if (index > 0)
        {
            // Each row's lowest rank follows the previous row's highest; e.g. rows ending at ranks
            // 1, 10 and 100 show 1, then 2 to 10, then 11 to 100.
            minRank = this.EventRankingRewardObjectList[index - 1].max_event_ranking + 1;
        }

        rewardlistItem02.Init(eventRankingRewardObject, minRank, this.Body, m_unitNameID, m_tagName);
    }

    /// <summary>
    /// ポイントタブが押された場合
    /// </summary>
    /// <param name="state">状態</param>
    private void onClickPointTab(CommonDialogTabButton.State state)
    {
        // Clicking the already selected tab does nothing.
        if (m_pointTab.GetIsTabSelect() == true) { return; }

        m_pointTab.EnableTabColor(true);
        m_rankingTab.EnableTabColor(false);

        // Toggles the GameObjects directly rather than through SetScrollAvtive.
        m_cureentPointReward.gameObject.SetActive(true);
        m_cureentRankingReward.gameObject.SetActive(false);

        m_cureentPointReward.OnMassegeAnimetion();
    }

    /// <summary>
    /// ランキングタブがクリックされた場合
    /// </summary>
    /// <param name="state">状態</param>
    private void onClickRankingTab(CommonDialogTabButton.State state)
    {
        // Mirror of onClickPointTab: a click on the already selected ranking tab is ignored.
        if (m_rankingTab.GetIsTabSelect() == true) { return; }

        m_pointTab.EnableTabColor(false);
        m_rankingTab.EnableTabColor(true);

        m_cureentPointReward.gameObject.SetActive(false);
        m_cureentRankingReward.gameObject.SetActive(true);

        m_cureentRankingReward.OnMassegeAnimetion();
    }

    /// <summary>
    /// ギフトポイント表示用リストを作る。
    /// </summary>
    private void setInitList()
    {
        App.Assert(m_eventID != DefaultEventID, "m_eventIDが未設定です");

        // Replaces any earlier list, including loop rows added by SetLoop.
        m_eventRewardObject = SysMaster.GetOutingEventPointRewardObjectList(m_eventID);
    }

    /// <summary>
    /// Chooses which point scroll the outing top screen uses, based on the user's progress on the
    /// spot whose spot_id is 4.
    /// </summary>
    private void outingTopReward()
    {
        List<UEventOutingSpotObject> indexSpotInfo = SysUser.GetEventOutingSpotList(m_eventID);

        var useEvent = indexSpotInfo.Find( x => x.spot_id == 4);
        if (useEvent != null && useEvent.clear_flag != 0)
        {
            // Switches to point scroll 1 only once; a repeat call while it is current leaves it
            // untouched.
            if (m_cureentPointReward != m_pointReward[1])
            {
                m_cureentPointReward.SetScrollAvtive(false);
                m_cureentPointReward = m_pointReward[1];

                String messege = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Dialog_Text22);
                m_cureentPointReward.SetScrollAvtive(true);
                m_cureentPointReward.Init(m_eventType, m_tagName);
                m_cureentPointReward.InitScrollView(setPointItem);
                m_cureentPointReward.SetAnimMassege(messege);
            }
        }
        else
        {
            // Otherwise scroll 0 becomes current again and receives a new message, but it is not
            // re-initialised or re-shown here.
            m_cureentPointReward = m_pointReward[0];

            String messege = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Dialog_Text19);
            m_cureentPointReward.SetAnimMassege(messege);
        }
        // The ranking scroll gets its message in both branches.
        String messege_r = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Dialog_Text20);
        m_cureentRankingReward.SetAnimMassege(messege_r);
    }

    private void resetTab( RewardTab rewardTab )
    {
        switch(rewardTab)
        {
            case RewardTab.Point:
            case RewardTab.PointOutingTop:
                m_pointTab.EnableTabColor(true);
                m_rankingTab.EnableTabColor(false);
            break;
            case RewardTab.Ranking:
            case RewardTab.RankingOutingTop:
                m_pointTab.EnableTabColor(false);
                m_rankingTab.EnableTabColor(true);
            break;
            case RewardTab.PointEtude:
            case RewardTab.PointPetit:
            case RewardTab.PointOutingMap:
                // Single-list tab types hide both tab buttons.
                m_pointTab.SetActive(false);
                m_rankingTab.SetActive(false);
            break;
        }
    }

    /// <summary>
    /// List をさらに２つのリストに分けて、到達できたWeb結果を昇順に高い方にいれて、その後ろに課題に分ける
    /// </summary>
    /// <returns>ソートされたリスト</returns>
    private List<MEventPointRewardObjectExtension> sortListClear(List<MEventPointRewardObjectExtension> list)
    {
        // Example: with 300 points and thresholds 100, 200, 400 and 500, the result is 400, 500,
        // 200, 100. Unreached rows keep their input order, and reached rows follow in descending
        // order.
        List<MEventPointRewardObjectExtension> clear = new List<MEventPointRewardObjectExtension>();
        List<MEventPointRewardObjectExtension> unClear = new List<MEventPointRewardObjectExtension>();

        //GameMainで描画されたギフトポイントリスト
        int length = list.Count;
        //含まれているギフトポイントマスタデーターに入るギフトポイントの昇順で分ける
        for (int j = 0; j < length; j++)
        {
            // EventPoint is re-read from user data for every row.
            if (list[j].min_event_point <= EventPoint)
            {
                clear.Add(list[j]);
            }
            else
            {
                unClear.Add(list[j]);
            }
        }

        //報酬ポイントリストにある報酬ポイントの内、団員ポイントが届いた団員ポイントを
        //報酬ポイントの降絣で並べる
        clear.Sort(
            (MEventPointRewardObjectExtension a, MEventPointRewardObjectExtension b) => {
                    return (b.min_event_point - a.min_event_point);
                }
            );

        //UIで表示する列を、課題ができない報酬ポイント+団員ポイントが届いた報酬ポイント
        //にする
        unClear.AddRange(clear);

        // Unreached rows come first, reached rows after.
        return unClear;
    }

    /// <summary>
    /// List をさらに２つのリストに分けて、到達できたWeb結果を昇順に高い方にいれて、その後ろに課題に分ける
    /// </summary>
    /// <returns>ソートされたリスト</returns>
    private List<MEventPointRewardObjectExtension> sortOutingListClear(List<MEventPointRewardObjectExtension> list, System.Nullable<Sys.OutingSpot> spot = null)
    {
        List<MEventPointRewardObjectExtension> clear = new List<MEventPointRewardObjectExtension>();
        List<MEventPointRewardObjectExtension> unClear = new List<MEventPointRewardObjectExtension>();

        //GameMainで描画されたギフトポイントリスト
        int length = list.Count;
        // User spot progress, indexed below by spot_id minus one.
        List<UEventOutingSpotObject> indexSpotInfo = SysUser.GetEventOutingSpotList(m_eventID);

        //含まれているギフトポイントマスタデーターに入るギフトポイントの昇順で分ける
        for (int j = 0; j < length; j++)
        {
            MEventPointRewardObjectExtension rewardObject = list[j];
            // Rows whose spot_id is beyond the user's spot list count as unreached.
            if (rewardObject.spot_id <= indexSpotInfo.Count)
            {
                // Each row is judged against its own spot's points, not the total.
                long ePoint = indexSpotInfo[rewardObject.spot_id - 1].event_point;

                if (rewardObject.min_event_point <= ePoint)
                {
                    clear.Add(rewardObject);
                }
                else
                {
                    unClear.Add(rewardObject);
                }
            }
            else
            {
                unClear.Add(rewardObject);
            }
        }

        //報酬ポイントリストにある報酬ポイントの内、団員ポイントが届いた団員ポイントを
        //報酬ポイントの降絣で並べる
        clear.Sort(
            (MEventPointRewardObjectExtension a, MEventPointRewardObjectExtension b) => {
                // Reached rows sort by spot_id descending, then by threshold descending; e.g.
                // (spot 2, 300), (spot 1, 500), (spot 2, 100) becomes (2, 300), (2, 100), (1,
                // 500).
                if (a.spot_id < b.spot_id )
                {
                    return (1);
                }
                else if (a.spot_id > b.spot_id )
                {
                    return (-1);
                }
                else if( a.min_event_point < b.min_event_point )
                {
                    return (1);
                }
                else if( a.min_event_point > b.min_event_point )
                {
                    return (-1);
                }

                return (0);
            }
        );
        

        //UIで表示する列を、課題ができない報酬ポイント+団員ポイントが届いた報酬ポイント
        //にする
        unClear.AddRange(clear);

        bool isLoop = false;
        // Here the spot is found by matching spot_id, and the flag is true only when clear_flag is
        // exactly 1. ClearSort passes no spot, so the flag is always false on that path.
        if (spot != null)
        {
            List<UEventOutingSpotObject> outingSpotList = SysUser.GetEventOutingSpotList(m_eventID);
            var useEvent = outingSpotList.Find(x => x.spot_id == (int)spot.Value);

            if (useEvent != null && useEvent.clear_flag == 1)
            {
                isLoop = true;
            }
        }

        // The flag is set only on the first row.
        if (unClear.Count > 0)
        {
            // An empty list gets no flag at all.
            unClear[0].SetLoopRewardPtFrag(isLoop);
        }
        
        return unClear;
    }
}
