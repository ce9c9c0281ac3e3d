/*
 * Builds a read-only snapshot for the vote event page. It draws on the scene's event and program
 * master objects, user point data, the ranking in the stored event mypage response, and
 * next-reward data. The constructor fills every property in one pass and ends with setTitleBar,
 * which needs the end flag already set. getEventPerformanceTime supplies the performance deadline
 * and falls back to AppUser.Date when no record exists.
 */
using System;
using Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo;
using Comm.Core.Api.GenericObjects.User.UProgramPerformance;
using Comm.Core.Api.GenericObjects.Master.MEvent;
using Comm.Core.Api.GenericObjects.Master.MProgram;

/// <summary>
/// 投票EVページデータクラス.
/// </summary>
public class EventPageVoteData
{
    #region Property

    /// <summary>
    /// フッター情報.
    /// </summary>
    public EventPageVoteData.StaticMenuTitleBar TitleBar { get; private set; }

    /// <summary>
    /// イベントID.
    /// </summary>
    public int EventId { get; private set; }

    /// <summary>
    /// 総合アピールポイント.
    /// </summary>
    public long TotalPoint { get; private set; }

    /// <summary>
    /// 叫んだアピールポイント.
    /// </summary>
    public long YellPoint { get; private set; }

    /// <summary>
    /// 次回報酬アピールポイント.
    /// </summary>
    public int NextRewardPoint { get; private set; }

    /// <summary>
    /// 現在順位.
    /// </summary>
    public uint? CurrentRanking { get; private set; }

    /// <summary>
    /// 演目終了日時.
    /// </summary>
    public DateTime PerformanceLimit { get; private set; }

    /// <summary>
    /// 期間終了日時.
    /// </summary>
    public DateTime EventLimit { get; private set; }

    /// <summary>
    /// アイテムイベント情報オブジェクト.
    /// </summary>
    public ItemEventInfoObject ItemEventInfoObject { get; private set; }

    /// <summary>
    /// 報酬情報.
    /// </summary>
    public EventPageNextRewardData NextRewardData { get; private set; }

    /// <summary>
    /// 公演時間・期間時間を過ぎたかどうか.
    /// </summary>
    public bool EventEndFlag { get; private set; }

    /// <summary>
    /// Unit text taken from the event master's unit name id.
    /// </summary>
    public string UnitNameStr { get; private set; }

    public String PointStr { get; private set; }

    /// <summary>
    /// Copied unchanged from the event master's resource number.
    /// </summary>
    public int EventResourceNo { get; private set; }
    #endregion Property

    /// <summary>
    /// フッターのデータクラス.
    /// </summary>
    public class StaticMenuTitleBar
    {
        public string title;
        public string firstInfoText;
        public string secondInfoText;
        public string thirdInfoText;
    }

    /// <summary>
    /// Points are read twice for the same event: the overall total and the vote-specific yell
    /// count. The current ranking comes from the event mypage response body held by the API data
    /// store, as a nullable uint. The end flag is true only when event_ed_flag is 1.
    /// </summary>
    public EventPageVoteData(int eventId_)
    {
        // ランキングイベントEVページマスタ.
        var mEventObj = AppScene<AppSceneEventPage>.Instance.MEventObj;
        var mProgramObj = AppScene<AppSceneEventPage>.Instance.MProgramObj;

        // 報酬.
        var eventPageNextRewardData = new EventPageNextRewardData(eventId_);

        // 飛んできたEventIDを持たせる
        this.EventId = eventId_;

        // 総合ポイント
        this.TotalPoint = SysUser.GetEventPoint(eventId_);

        // 叫んだ数
        this.YellPoint = SysUser.GetVoteEventPoint(eventId_);


        // 次回報酬アピールポイント.
        this.NextRewardPoint = eventPageNextRewardData.NextRewardPoint;

        // 現在順位.
        this.CurrentRanking = Comm.ApiCommManager.Instance.DataStoreReader.MypageEventmypage.body.self_ranking;
        
        // 演目終了日時.
        this.PerformanceLimit = this.getEventPerformanceTime((int)mEventObj.program_id);

        // 期間終了日時.
        this.EventLimit = System.DateTime.Parse(mEventObj.event_ed_date);

        // アイテムイベント情報
        this.ItemEventInfoObject = eventPageNextRewardData.ItemEventInfoObject;

        // 報酬情報.
        this.NextRewardData = eventPageNextRewardData;

        // 期間終了を超えた場合は裏で取得して報酬受け取り
        this.EventEndFlag = mEventObj.event_ed_flag == 1 ? true : false;

        // ユニット名を入れる
        this.UnitNameStr = SysString.GetEventUnitName(mEventObj.unit_name_id);

        // Unlike on the petit page, PointStr and UnitNameStr hold different strings here.
        this.PointStr = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Point);

        this.EventResourceNo = mEventObj.event_resource_no;

        // Receives the end flag set above; the title is the same in both cases, and only the info
        // lines change.
        this.setTitleBar(mEventObj, mProgramObj, this.EventEndFlag);
    }


    /// <summary>
    /// フッターのテキストを作成.
    /// </summary>
    /// <param name="mEventPerformanceObj_">イベント.</param>
    /// <param name="mProgramObj_">演目.</param>
    /// <param name="eventEndFlag_">期間が終了しているかどうか.</param>
    private void setTitleBar(MEventObject mEventPerformanceObj_, MProgramObject mProgramObj_, bool eventEndFlag_)
    {
        this.TitleBar = new EventPageVoteData.StaticMenuTitleBar();
        string title = SysString.GetD_Program(mProgramObj_.program_name_id);
        this.TitleBar.title = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Title06);

        // An ended event gets two info lines and a null third line; a running event gets three
        // lines.
        if (eventEndFlag_)
        {
            this.TitleBar.firstInfoText = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Title03_FlowText02);
            this.TitleBar.secondInfoText = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Title03_FlowText03);
            this.TitleBar.thirdInfoText = null;
        }
        else
        {
            this.TitleBar.firstInfoText = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Title01_FlowText02);
            this.TitleBar.secondInfoText = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Title04_FlowText03);
            this.TitleBar.thirdInfoText = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Title01_FlowText04);
        }
    }

    /// <summary>
    /// アピールタイムを取得する.
    /// </summary>
    /// <param name="programId_">演目ID.</param>
    /// <returns>制限時間.</returns>
    private DateTime getEventPerformanceTime(int programId_)
    {
        // Starts from AppUser.Date, so a missing performance record still yields a value: the
        // error is logged and that date is returned instead of a parsed deadline.
        DateTime limit = AppUser.Date;
        UProgramPerformanceObject uProgramPerformanceObj = SysUser.GetEventProgramObject(programId_);
        if (uProgramPerformanceObj != null)
        {
            // DateTime.Parse uses the current culture and throws FormatException if the stored
            // string cannot be parsed.
            limit = DateTime.Parse(uProgramPerformanceObj.performance_limited_date);

        }
        else
        {
            App.LogError("アピールタイムを取得出来ないのはおかしい.");
        }
        return limit;
    }
}
