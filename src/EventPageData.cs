/*
 * Builds snapshots of event page state from the current AppSceneEventPage scene, user data, master
 * data and the API data store. EventPageEventData supplies the values the main page controller
 * shows. EventPageOutingData gathers the outing-mode values and exposes display strings, with
 * nested types for the title bar and the current outing. Values are read once in the constructors;
 * only the remaining-time properties are recomputed against AppUser.Date on each read.
 */
using System;

using static Sys;
using Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot;

public class EventPageEventData
{
    public EventPageEventData()
    {
        Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject currentEvent = AppScene<AppSceneEventPage>.Instance.MEventObj;
        // EventId is read first because the reward data and the point lookup are keyed on it.
        EventId = AppScene<AppSceneEventPage>.Instance.EventId;

        EventPageNextRewardData nextRewardData = new EventPageNextRewardData(EventId);

        TotalPoint = SysUser.GetEventPoint(EventId);
        NextRewardPoint = nextRewardData.NextRewardPoint;
        // self_ranking is nullable; the main page shows null as a hyphen.
        CurrentRanking = Comm.ApiCommManager.Instance.DataStoreReader.MypageEventmypage.body.self_ranking;
        // Requires the event to have a program id; Value throws if it is empty.
        PerformanceLimit = getEventPerformanceTime(currentEvent.program_id.Value);
        // DateTime.Parse uses the current culture to read the event end string.
        EventLimit = DateTime.Parse(currentEvent.event_ed_date);
        ItemEventInfoObject = nextRewardData.ItemEventInfoObject;
        EventResourceNo = currentEvent.event_resource_no;

        NextRewardData = nextRewardData;
        // Only the flag value 1 counts as ended.
        EventEndFlag = (currentEvent.event_ed_flag == 1) ? true : false;
    }

    public int EventId { get; private set; }

    public long TotalPoint { get; private set; }

    public int NextRewardPoint { get; private set; }

    public uint? CurrentRanking { get; private set; }

    public DateTime PerformanceLimit { get; private set; }

    public DateTime EventLimit { get; private set; }

    public Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject ItemEventInfoObject { get; private set; }

    public int EventResourceNo { get; private set; }

    public EventPageNextRewardData NextRewardData { get; private set; }

    public bool EventEndFlag { get; private set; }


    // 公演の期限日時 公演情報がない場合は現在日時
    DateTime getEventPerformanceTime(int programId_)
    {
        // Defaults to the current time, so without a user record the countdown is already at zero
        // and the non-occurrence label shows at once.
        DateTime eventPuting = AppUser.Date;

        Comm.Core.Api.GenericObjects.User.UProgramPerformance.UProgramPerformanceObject uProgramPerformance =
            SysUser.GetEventProgramObject(programId_);

        if (uProgramPerformance != null)
        {
            eventPuting = DateTime.Parse(uProgramPerformance.performance_limited_date);
        }

        return eventPuting;
    }
}

// イベントページのデータ(外出)
class EventPageOutingData
{
    public EventPageOutingData(int eventId_)
    {
        Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject mEvent = AppScene<AppSceneEventPage>.Instance.MEventObj;
        Comm.Core.Api.GenericObjects.Master.MProgram.MProgramObject mProgram = AppScene<AppSceneEventPage>.Instance.MProgramObj;

        // Uses the same end rule as the main data: only 1 means ended.
        IsEventEnd = (mEvent.event_ed_flag == 1) ? true : false;
        TotalPoint = SysUser.GetEventPoint(eventId_);
        CurrentRanking = Comm.ApiCommManager.Instance.DataStoreReader.MypageEventmypage.body.self_ranking;
        // Uses the same path pattern as ControllerGroup.SetImage.
        BgPath = string.Format("Img/EventBg01/EventBg01_{0:000}.png", mEvent.event_resource_no);
        EventLimitDate = DateTime.Parse(mEvent.event_ed_date);
        TitleBar = new StaticMenuTitleBar(mProgram.program_name_id, IsEventEnd, (int) mEvent.season_type);
        RewardData = new EventPageOutingRewardData(eventId_);

        // The spot is looked up only when a next reward spot exists; otherwise
        // NextRewardTmpTeamType stays 0.
        if (RewardData.NextRewardSpot != null)
        {
            var tmpSpot = SysMaster.GetProgramLessonSpotObjectBySpotId((int)mEvent.program_id, (int)RewardData.NextRewardSpot);
            NextRewardTmpTeamType = tmpSpot.tmp_team_type;
        }

        var uProgramPuting = SysUser.GetProgramOutingObject(mEvent.program_id.Value, IsEventEnd);
        // CurrentOutingAct is set only while the event runs and a user outing record exists;
        // otherwise it stays null.
        if (!IsEventEnd && uProgramPuting != null) CurrentOutingAct = new OutingAct(uProgramPuting);
    }

    public bool IsEventEnd { get; private set; }

    public long TotalPoint { get; private set; }

    public int NextRewardTmpTeamType { get; private set; }

    public uint? CurrentRanking { get; private set; }

    public string BgPath { get; private set; }

    public DateTime EventLimitDate { get; private set; }

    public StaticMenuTitleBar TitleBar { get; private set; }

    public EventPageOutingRewardData RewardData { get; private set; }

    public OutingAct CurrentOutingAct { get; private set; }

    // 出演残り時間
    public TimeSpan PerformanceRemainingTime
    {
        get
        {
            // With no outing, the remaining time is zero, so HasOutingAct is false.
            if (CurrentOutingAct == null) return TimeSpan.Zero;
            // The remaining time counts to whichever is earlier, the outing limit or the event
            // end. With an outing limit of 10:30, an event end of 10:00 and a current time of
            // 9:50, it is 10 minutes.
            if (CurrentOutingAct.PerformanceLimitDate < EventLimitDate)
            {
                return CurrentOutingAct.PerformanceLimitDate - AppUser.Date;
            }
            else
            {
                return EventLimitDate - AppUser.Date;
            }
        }
    }

    // 現在出演中か
    public bool HasOutingAct
    {
        // True only for strictly positive remaining time; zero or past limits count as not
        // performing.
        get { return PerformanceRemainingTime.TotalSeconds > TimeSpan.Zero.TotalSeconds; }
    }

    // TotalPoint表示用文字列
    public string TotalPointString
    {
        // Non-positive totals show "- ".
        get { return (TotalPoint <= 0) ? "- " : TotalPoint.ToString("#,0"); }
    }

    // NextRewardPoint表示用文字列
    public string NextRewardPointString
    {
        get { return (RewardData.NextRewardPoint <= 0) ? "- " : RewardData.NextRewardPoint.ToString("#,0"); }
    }

    // CurrentRanking表示用文字列
    public string CurrentRankingString
    {
        get { return (CurrentRanking == null) ? "- " : CurrentRanking.Value.ToString("#,0"); }
    }

    // PerformanceRemainingTime表示用文字列
    public string PerformanceRemainingTimeString
    {
        get
        {
            TimeSpan remainingTime = PerformanceRemainingTime;
            // Minutes are truncated from the total, so 90 minutes 5 seconds shows "090:05".
            return string.Format("{0:000}:{1:00}", (int) remainingTime.TotalMinutes, remainingTime.Seconds);
        }
    }

    // EventLimitDate表示用文字列
    public string EventLimitDateString
    {
        get { return EventLimitDate.ToString("M/d H:mm"); }
    }

    public class StaticMenuTitleBar
    {
        public StaticMenuTitleBar(int programNameId, bool isEventEnd_, int season_type)
        {
            Title = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Title09);

            // Season types 1 to 4 fill the title placeholder with a season name. Any other value
            // raises a fatal assert, and the title keeps its unformatted template.
            switch (season_type)
            {
                case 1:
                {
                    Title = string.Format(Title, SysString.GetCommon(FixedStringAppStringCmn.ID.Spring));
                    break;
                }

                case 2:
                {
                    Title = string.Format(Title, SysString.GetCommon(FixedStringAppStringCmn.ID.Summer));
                    break;
                }

                case 3:
                {
                    Title = string.Format(Title, SysString.GetCommon(FixedStringAppStringCmn.ID.Autumn));
                    break;
                }

                case 4:
                {
                    Title = string.Format(Title, SysString.GetCommon(FixedStringAppStringCmn.ID.Winter));
                    break;
                }
                default:
                {
                    App.AssertFatal("未定義のseason_typeです season_type: " + season_type);
                    break;
                }
            }

            string programName = SysString.GetD_Program(programNameId);
            // Ended and running events use different sets of menu flow texts, each with the
            // program name inserted into the first.
            if (isEventEnd_)
            {
                FirstInfoText = string.Format(SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Title01_FlowText01), programName);
                SecondInfoText = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Title03_FlowText02);
                ThirdInfoText = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Title03_FlowText03);
            }
            else
            {
                FirstInfoText = string.Format(SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Title04_FlowText01), programName);
                SecondInfoText = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Title01_FlowText06);
                ThirdInfoText = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Title01_FlowText07);
            }
        }

        public string Title { get; private set; }

        public string FirstInfoText { get; private set; }

        public string SecondInfoText { get; private set; }

        public string ThirdInfoText { get; private set; }
    }

    public class OutingAct
    {
        public OutingAct(Comm.Core.Api.GenericObjects.User.UProgramOuting.UProgramOutingObject uProgramPuting)
        {
            ProgramId = uProgramPuting.program_id;
            OutingId = uProgramPuting.outing_id;
            // Requires spot_id to have a value; the integer is cast straight to the OutingSpot
            // enum.
            OutingSpot = (OutingSpot)uProgramPuting.spot_id.Value;
            PerformanceLimitDate = DateTime.Parse(uProgramPuting.outing_limited_date);
        }

        public int ProgramId { get; private set; }

        public int OutingId { get; private set; }
        public OutingSpot OutingSpot { get; private set; }

        public DateTime PerformanceLimitDate { get; private set; }
    }
}
