/*
 * Collects, in one constructor, the values the campaign event page shows: end flag, point totals,
 * next reward, ranking, time limits, title-bar texts and training-card progress. It reads the
 * scene singleton's master event record, so the scene's EventId must already be set, and it reads
 * the loaded event mypage response for the ranking. The two nested classes build the title-bar
 * strings and the training-card figures from that same record.
 */
using System.Collections.Generic;
using System;
using Comm.Core.Api.GenericObjects.Master.MEvent;

public class EventPageCampData
{
#pragma warning disable 0219, 0414
    private const int NoneNumber = -1;
#pragma warning restore 0219, 0414

    public EventPageCampData(int eventId_)
    {
        // The master record comes from the scene's current EventId, while the points and next
        // reward below use eventId_.
        MEventObject eventObj = AppScene<AppSceneEventPageCamp>.Instance.MEventObj;

        EventId = eventId_;

        // Only an event_ed_flag of exactly 1 counts as ended.
        EventEndFlag = (eventObj.event_ed_flag == 1) ? true : false;
        UnitNameStr = SysString.GetCommon(FixedStringAppStringCmn.ID.UnitPt);

        NextRewardData = new EventPageCampNextRewardData(eventId_);

        TotlaPt = SysUser.GetEventPoint(eventId_);

        NextRewardPt = NextRewardData.NextRewardPoint;

        // Needs MypageEventmypage to be loaded; with no self ranking, uint.MaxValue cast to int
        // gives -1 under default unchecked arithmetic.
        CurrentRanking = (int)Comm.ApiCommManager.Instance.DataStoreReader.MypageEventmypage.body.self_ranking.GetValueOrDefault(uint.MaxValue);

        ResourceNo = eventObj.event_resource_no;

        // Events without a program use the current user date, the same fallback
        // getEventPerformanceTime uses when no user program record exists.
        PerformanceLimit = (eventObj.program_id.HasValue) ? getEventPerformanceTime(eventObj.program_id.Value) : AppUser.Date;
        // DateTime.Parse throws FormatException if event_ed_date is not a recognisable date
        // string.
        EventLimit = DateTime.Parse(eventObj.event_ed_date);

        CardData = new CampRewardCardData(eventObj, TotlaPt, EventEndFlag);

        TitleBar = new StaticMenuTitleBar(eventObj.event_name_id, EventEndFlag);
    }

    /// <summary>
    /// タイトルバーのデータ
    /// </summary>
    public StaticMenuTitleBar TitleBar { get; private set; }

    /// <summary>
    /// イベントID
    /// </summary>
    public int EventId { get; private set; }
    /// <summary>
  /// イベント終了フラグ
  /// </summary>
    public bool EventEndFlag { get; private set; }

    /// <summary>
    /// 通貨名
    /// </summary>
    public string UnitNameStr { get; private set; }

    /// <summary>
    /// 次の報酬ポイント
    /// </summary>
    public EventPageCampNextRewardData NextRewardData { get; private set; }

    /// <summary>
    /// 合計ポイント
    /// </summary>
    public long TotlaPt { get; private set; }

    /// <summary>
    /// 次の報酬獲得ポイント
    /// </summary>
    public int NextRewardPt { get; private set; }
    /// <summary>
    /// 現在のイベント順位
    /// </summary>
    public int CurrentRanking { get; private set; }

    /// <summary>
    /// バナー画像ナンバー
    /// </summary>
    public int ResourceNo { get; private set; }

    /// <summary>
    /// 公演残り時間
    /// </summary>
    public DateTime PerformanceLimit { get; private set; }

    /// <summary>
    /// 公演終了時間(イベント残り時間と合わせる)
    /// </summary>
    public DateTime EventLimit { get; private set; }

    public CampRewardCardData CardData { get; private set; }

    /// <summary>
    /// スタティックメニューの共通のタイトル文言のデータを作る
    /// </summary>
    public class StaticMenuTitleBar
    {
        public string Title { get; private set; }

        public string FirstInfoText { get; private set; }

        public string SecondInfoText { get; private set; }

        public string ThirdInfoText { get; private set; }

        /// <summary>
        /// Once the event has ended, only two info texts are set and ThirdInfoText stays null, so
        /// the UI must handle that case.
        /// </summary>
        public StaticMenuTitleBar(int evnetNameId_, bool eventEndFlag_)
        {
            //共通のタイトル
            Title = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Title08);

            if (eventEndFlag_)
            {
                FirstInfoText = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Title03_FlowText02);
                SecondInfoText = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Title03_FlowText03);
            }
            else
            {
                FirstInfoText = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Title01_FlowText05);
                SecondInfoText = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Title04_FlowText03);
                ThirdInfoText = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Title04_FlowText04);
            }
        }
    }

    /// <summary>
    /// カードダイアログのデータを作る
    /// </summary>
    public class CampRewardCardData
    {
        /// <summary>
        /// 特訓報酬カードを受け取っているかフラグ
        /// </summary>
        public bool IsGetRewardCard { get; private set; }
        public int CardId { get; private set; }
        public int MaxCardLevel { get; private set; }
        public int CurrentCardLevel { get; private set; }
        public float CardLevelGage { get; private set; }
        public int MaxSpecialTraining { get; private set; }
        public int CurrentSpecialTraining { get; private set; }
        public float SpecialTrainingGage { get; private set; }
        public int CurrentStarLevel { get; private set; }
        public CampRewardCardData(MEventObject mEventObj_, long totalPt_, bool evEndFlag_)
        {
            var eventId = mEventObj_.event_id;
            var uEventTrainingCard = SysUser.GetEventTrainingCardObject(eventId);
            // Only a get_flag of 1 counts as having received the reward card.
            IsGetRewardCard = (uEventTrainingCard.get_flag == 1) ? true : false;
            // Nullable.Value throws InvalidOperationException when the event has no training card,
            // so this class is only usable for events that have one.
            CardId = mEventObj_.training_card_id.Value;

            // For an ended event the level, special-training and star fields keep their defaults
            // of 0 and the gauges 0f.
            if (!evEndFlag_)
            {
                MaxCardLevel = SysMaster.GetEventCardMaxLevel(eventId);
                CurrentCardLevel = uEventTrainingCard.card_level;
                CardLevelGage = SysUser.Get_TRA_Level_fillAmount(CurrentCardLevel, MaxCardLevel, eventId, uEventTrainingCard);
                MaxSpecialTraining = SysMaster.GetEventCardMaxSpecialtraining(eventId);
                CurrentSpecialTraining = uEventTrainingCard.specialtraining;
                SpecialTrainingGage = SysUser.Get_TRA_SpecialTra_fillAmount(uEventTrainingCard);
                CurrentStarLevel = uEventTrainingCard.star_level;
            }
        }
    }


    #region functions

    private DateTime getEventPerformanceTime(int programId_)
    {
        // Starts from the current user date and replaces it only when a user program record exists
        // for this program.
        var date = AppUser.Date;

        var userPr = SysUser.GetEventProgramObject(programId_);

        if (userPr != null)
        {
            date = DateTime.Parse(userPr.performance_limited_date);
        }

        return date;
    }
    #endregion
}
