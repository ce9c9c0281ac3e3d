/*
 * Works out, for one event, which outing spot is next to clear and how many points remain until
 * that spot's next point reward and until the next event story episode opens. The constructor
 * first sets the status from the user's spot clear flags, because the reward lookup needs
 * NextRewardSpot. It then reads the spot's and the event's point totals and scans the master lists
 * held by the event page scene.
 */
using System.Collections.Generic;

using Comm.Core.Api.GenericObjects.Master.MEventPointReward;
using Comm.Core.Api.GenericObjects.Master.MStoryEventEpisode;
using Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot;
using Comm.Core.Api.GenericObjects.User.UEventOutingSpot;

#region クラス
public class EventPageOutingRewardData
{
    #region enum
    public enum RewardStatus
    {
        Uncomplete,
        FirstSpotComplete,
        SecondSpotComplete,
        ThirdSpotComplete,
        AllSpotComplete,
    }
    #endregion

    #region 定数
    /// <summary>
    /// Value of NextStoryPoint when no episode in the list is still above the event's total points.
    /// </summary>
    public const int InitNum = -1;
    #endregion

    #region プロパティ
    public int NextRewardPoint { get; private set; }
    public int EpisodeNameId { get; private set; }
    public int NextStoryPoint { get; private set; }
    public ItemEventInfo.ItemEventInfoObject ItemEventInfoObject { get; private set; }
    public RewardStatus CurrentRewardStatus { get; private set; }
    /// <summary>
    /// Null only together with AllSpotComplete.
    /// </summary>
    public Sys.OutingSpot? NextRewardSpot { get; private set; }
    #endregion

    public EventPageOutingRewardData(int eventId_)
    {
        setCurrentRewardStatus(eventId_);
        List<UEventOutingSpotObject> uEventOutingSpotObject
            = SysUser.GetEventOutingSpotList(eventId_);

        var nextSpot = NextRewardSpot;
        UEventOutingSpotObject currentSpot = null;

        if (nextSpot != null)
            currentSpot = uEventOutingSpotObject.Find(uEventOutingSpot => uEventOutingSpot.spot_id == (int)(Sys.OutingSpot)nextSpot);

        long eventTotalPoint = SysUser.GetEventPoint(eventId_);
        // A spot with no user record counts as zero points.
        long eventSpotPoint = currentSpot != null ? currentSpot.event_point : 0;
        List<MEventPointRewardObject> eventPointRewardObj = AppScene<AppSceneEventPage>.Instance.MEventPointRewardObjList;
        setNextRewardItem(eventPointRewardObj, eventSpotPoint, NextRewardSpot);
        setNextRewardStory(eventTotalPoint);
    }

    #region インスタンスメソッド(Private)
    /// <summary>
    /// Checks spots from the fourth downward and stops at the first with clear_flag 1, so the
    /// highest cleared spot decides the status even if a lower one has no record; the next spot is
    /// the one above it. Example: third cleared, fourth not gives ThirdSpotComplete with Fourth
    /// next.
    /// </summary>
    void setCurrentRewardStatus(int eventId)
    {
        List<UEventOutingSpotObject> uEventOutingSpotObject
            = SysUser.GetEventOutingSpotList(eventId);
        UEventOutingSpotObject fourthSpot
            = uEventOutingSpotObject.Find(uEventOutingSpot => uEventOutingSpot.spot_id == (int)Sys.OutingSpot.Fourth);
        if (fourthSpot != null && fourthSpot.clear_flag == 1)
        {
            CurrentRewardStatus = RewardStatus.AllSpotComplete;
            NextRewardSpot = null;
            return;
        }

        UEventOutingSpotObject thirdSpot
            = uEventOutingSpotObject.Find(uEventOutingSpot => uEventOutingSpot.spot_id == (int)Sys.OutingSpot.Third);
        if (thirdSpot != null && thirdSpot.clear_flag == 1)
        {
            CurrentRewardStatus = RewardStatus.ThirdSpotComplete;
            NextRewardSpot = Sys.OutingSpot.Fourth;
            return;
        }

        UEventOutingSpotObject secondSpot
            = uEventOutingSpotObject.Find(uEventOutingSpot => uEventOutingSpot.spot_id == (int)Sys.OutingSpot.Second);
        if (secondSpot != null && secondSpot.clear_flag == 1)
        {
            CurrentRewardStatus = RewardStatus.SecondSpotComplete;
            NextRewardSpot = Sys.OutingSpot.Third;
            return;
        }

        UEventOutingSpotObject firstSpot
            = uEventOutingSpotObject.Find(uEventOutingSpot => uEventOutingSpot.spot_id == (int)Sys.OutingSpot.First);
        if (firstSpot != null && firstSpot.clear_flag == 1)
        {
            CurrentRewardStatus = RewardStatus.FirstSpotComplete;
            NextRewardSpot = Sys.OutingSpot.Second;
            return;
        }

        CurrentRewardStatus = RewardStatus.Uncomplete;
        NextRewardSpot = Sys.OutingSpot.First;
    }

    /// <summary>
    /// Takes the first entry, in list order, for the next spot whose min_event_point is above the
    /// spot's points. Example: min 500 with 320 points gives NextRewardPoint 180 and the reward's
    /// first item. With no match, or no next spot, both properties keep their defaults of 0 and
    /// null.
    /// </summary>
    void setNextRewardItem(List<MEventPointRewardObject> eventPointRewardObj_, long eventSpotPoint_, Sys.OutingSpot? outingSpot)
    {
        int pointRewardCount = eventPointRewardObj_.Count;
        for (int i = 0; i < pointRewardCount; i++)
        {
            MEventPointRewardObject pointRewardData = eventPointRewardObj_[i];
            int rewardMinPoint = pointRewardData.min_event_point;

            if (outingSpot != null && pointRewardData.spot_id == (int)(Sys.OutingSpot)outingSpot && eventSpotPoint_ < rewardMinPoint)
            {
                NextRewardPoint = pointRewardData.min_event_point - (int)eventSpotPoint_;
                ItemEventInfoObject = pointRewardData.reward.item_event_info[0];
                break;
            }
        }
    }

    /// <summary>
    /// Takes the first episode, in list order, whose opening point is above the event total;
    /// opening at 1000 with 750 points gives NextStoryPoint 250. A null list or no such episode
    /// leaves InitNum.
    /// </summary>
    void setNextRewardStory(long eventTotalPoint_)
    {
        List<MStoryEventEpisodeObject> episodeList = AppScene<AppSceneEventPage>.Instance.MStoryEventEpisodeObjList;

        if (episodeList != null)
        {
            int eventEpisodeCount = episodeList.Count;
            for (int i = 0; i < eventEpisodeCount; i++)
            {
                MStoryEventEpisodeObject eventEpisode = episodeList[i];
                int storyEventPoint = eventEpisode.story_open_event_point;

                if (eventTotalPoint_ < storyEventPoint)
                {
                    EpisodeNameId = eventEpisode.event_story_episode_name_id;
                    NextStoryPoint = storyEventPoint - (int)eventTotalPoint_;
                    return;
                }
            }
        }

        NextStoryPoint = InitNum;
    }
    #endregion
}
#endregion
