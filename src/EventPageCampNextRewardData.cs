/*
 * Works out, from the user's event points, how far away the next point reward and the next event
 * story are. It also records the event's highest reward threshold and its loop interval. The
 * constructor reads the master lists from the AppSceneEventPageCamp singleton and runs three
 * setters, each of which fills its own properties. Each search takes the first entry, in list
 * order, whose threshold is above the user's points. Unmatched cases leave sentinel values: 0 and
 * null for the reward, -1 for the story.
 */
using System.Collections.Generic;
using Comm.Core.Api.GenericObjects.Master.MEvent;
using Comm.Core.Api.GenericObjects.Master.MEventPointReward;
using Comm.Core.Api.GenericObjects.Master.MStoryEventEpisode;
using Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo;

/// <summary>
/// (合宿)キャンペーン次の報酬データ
/// </summary>
public class EventPageCampNextRewardData
{
    #region シリアライズ変数

    // 初期値
    private const int InitNum = -1;

    #endregion シリアライズ変数

    #region プロパティ

    /// <summary>
    /// 次の報酬ポイント
    /// 0以下ならキャンペーンは終了している
    /// </summary>
    public int NextRewardPoint { get; private set; }

    /// <summary>
    /// 次の報酬イベントアイテム情報
    /// キャンペーンが終了している場合はnull
    /// </summary>
    public ItemEventInfoObject ItemEventInfoObject { get; private set; }

    /// <summary>
    /// 開催中のイベントストーリーのタイトル名(episode_name_id)
    /// </summary>
    public int EpisodeNameId { get; private set; }

    /// <summary>
    /// 次に開放されるイベントストーリーまでの必要ポイント
    /// </summary>
    public int NextStoryPoint { get; private set; }

    /// <summary>
    /// イベントが開催している限界ポイント
    /// </summary>
    public int EventMaxPoint { get; private set; }

    /// <summary>
    /// ループインターバル
    /// </summary>
    public int? LoopIntervalPoint { get; private set; }

    #endregion プロパティ

    #region コンストラクタ

    public EventPageCampNextRewardData(int eventId_)
    {
        long eventPoint = SysUser.GetEventPoint(eventId_);
        MEventObject eventPerformanceObj = AppScene<AppSceneEventPageCamp>.Instance.MEventObj;
        List<MEventPointRewardObject> eventPointRewardObj = AppScene<AppSceneEventPageCamp>.Instance.MEventPointRewardObjList;

        setNextRewardItem(eventPointRewardObj, eventPoint);
        setNextRewardStory(eventPoint);
        setEventPoint(eventPointRewardObj, eventPerformanceObj);
    }

    #endregion コンストラクタ

    #region privateメソッド

    /// <summary>
    /// 次の報酬の取得
    /// </summary>
    /// <param name="eventPointRewardObj_"></param>
    /// <param name="eventPoint_"></param>
    private void setNextRewardItem(List<MEventPointRewardObject> eventPointRewardObj_, long eventPoint_)
    {
        // Example: with 1200 points and thresholds 500, 1000, 1500, the 1500 entry matches, giving
        // NextRewardPoint 300. If no entry is above the points, NextRewardPoint keeps its default
        // 0 and ItemEventInfoObject stays null, which onNextReward treats as ended.
        int getRewardCount = eventPointRewardObj_.Count;

        for (int i = 0; i < getRewardCount; i++)
        {
            MEventPointRewardObject rewardObj = eventPointRewardObj_[i];
            int minEventPoint = rewardObj.min_event_point;

            if (eventPoint_ < minEventPoint)
            {
                this.NextRewardPoint = rewardObj.min_event_point - (int)eventPoint_;
                // Only the first item of the matched reward is kept.
                this.ItemEventInfoObject = rewardObj.reward.item_event_info[0];
                break;
            }
        }
    }

    /// <summary>
    /// 次に開放されるストーリーの設定
    /// </summary>
    /// <param name="eventPoint_"></param>
    private void setNextRewardStory(long eventPoint_)
    {
        List<MStoryEventEpisodeObject> storyEventEpisodeObjectList
        = AppScene<AppSceneEventPageCamp>.Instance.MStoryEventEpisodeObjList;

        // A null list is handled the same way as a list with every story already open.
        if (null != storyEventEpisodeObjectList)
        {
            int storyCount = storyEventEpisodeObjectList.Count;

            for (int i = 0; i < storyCount; i++)
            {
                MStoryEventEpisodeObject storyEpisodeObj = storyEventEpisodeObjectList[i];
                int storyOpenPoint = storyEpisodeObj.story_open_event_point;

                if (eventPoint_ < storyOpenPoint)
                {
                    this.EpisodeNameId = storyEpisodeObj.event_story_episode_name_id;
                    //次イベントストーリーまでのポイント
                    this.NextStoryPoint = storyOpenPoint - (int)eventPoint_;
                    return;
                }
            }
        }

        //終了時の設定
        this.NextStoryPoint = InitNum;
    }

    /// <summary>
    /// ポイント関係の設定
    /// </summary>
    /// <param name="eventPointRewardObj_"></param>
    /// <param name="eventPerformanceObj_"></param>
    private void setEventPoint(List<MEventPointRewardObject> eventPointRewardObj_, MEventObject eventPerformanceObj_)
    {
        int cnt = eventPointRewardObj_.Count;

        //限界ポイント
        if (cnt > 0)
        {
            // The last entry's threshold is taken as the event's maximum, and an empty list gives
            // -1.
            this.EventMaxPoint = eventPointRewardObj_[cnt - 1].min_event_point;
        }
        else
        {
            this.EventMaxPoint = InitNum;
        }
        //ループ時のポイント
        this.LoopIntervalPoint = eventPerformanceObj_.loop_interval_point;
    }

    #endregion privateメソッド
}
