/*
 * Builds a read-only snapshot of the petit event page. The constructor gathers points, next-reward
 * data, the end time and end flag, the character card and voice list, the next main-story episode
 * to offer, and the footer texts. Event fields come from the event-page scene's current event
 * master object, while points and reward data are looked up by the eventId_ passed in.
 * EventPagePetitMain creates a new instance on every Init and Refresh and copies these values into
 * its labels, buttons and footer.
 */
using System;
using System.Collections.Generic;
using Comm.Core.Api.GenericObjects.Master.MEvent;
using Comm.Core.Api.GenericObjects.Master.MStoryEpisode;
using Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo;
using Comm.Core.Api.GenericObjects.User.UStoryEpisode;

/// <summary>
/// プチEVページデータクラス.
/// </summary>
public class EventPagePetitData
{
    #region Define

    private const int NoneNumber = -1;
    #endregion Define

    #region Property

    /// <summary>
    /// フッター情報.
    /// </summary>
    public EventPagePetitData.StaticMenuTitleBar TitleBar { get; private set; }

    /// <summary>
    /// イベントID.
    /// </summary>
    public int EventId { get; private set; }

    /// <summary>
    /// 累計アピールポイント.
    /// </summary>
    public long TotlaExp { get; private set; }

    /// <summary>
    /// 次回報酬アピールポイント.
    /// </summary>
    public int NextRewardExp { get; private set; }

    /// <summary>
    /// 期間終了日時.
    /// </summary>
    public DateTime EventLimit { get; private set; }

    /// <summary>
    /// アイテムイベント情報オブジェクト.
    /// </summary>
    public ItemEventInfoObject ItemEventInfoObjct { get; private set; }

    /// <summary>
    /// 報酬情報.
    /// </summary>
    public EventPageNextRewardData NextRewardData { get; private set; }

    /// <summary>
    /// 公演時間・期間時間を過ぎたかどうか.
    /// </summary>
    public bool EventEndFlag { get; private set; }

    /// <summary>
    /// カードID.
    /// </summary>
    public int CardId { get; private set; }

    /// <summary>
    /// バルーンを表示するかどうか.
    /// </summary>
    public bool BalloonEnable { get; private set; }

    public string UnitNameStr { get; private set; }

    public string PointStr { get; private set; }

    public int StoryId { get; private set; }

    public int StoryEpisodeId { get; private set; }

    /// <summary>
    /// 会話データ.
    /// </summary>
    public List<VoiceData> VoiceDataList { get; private set; }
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

    public EventPagePetitData(int eventId_)
    {
        // Dates, the end flag and the name id are read from the scene's event master object, not
        // looked up by eventId_.
        var mEventObj = AppScene<AppSceneEventPage>.Instance.MEventObj;
        // ランキングイベントEVページマスタ.

        var eventPageNextRewardData = new EventPageNextRewardData(eventId_);

        // 飛んできたEventIDを持たせる
        this.EventId = eventId_;

        // Read from user state for eventId_; the page shows it with digit grouping, or as a hyphen
        // when it is zero or below.
        this.TotlaExp = SysUser.GetEventPoint(eventId_);

        // 次回報酬アピールポイント.
        this.NextRewardExp = eventPageNextRewardData.NextRewardPoint;

        // 期間終了日時.
        this.EventLimit = System.DateTime.Parse(mEventObj.event_ed_date);

        // 期間終了を超えた場合は裏で取得して報酬受け取り
        this.EventEndFlag = mEventObj.event_ed_flag == 1 ? true : false;

        // 報酬情報.
        this.NextRewardData = eventPageNextRewardData;

        // Unit text that is appended after both point figures on the page; PointStr below receives
        // the same common string.
        this.UnitNameStr = SysString.GetCommon(FixedStringAppStringCmn.ID.Exp);

        this.PointStr = SysString.GetCommon(FixedStringAppStringCmn.ID.Exp);

        // The card id and voice list are taken from the scene's character data; the list is the
        // same List instance, not a copy.
        this.setCharaData(AppScene<AppSceneEventPage>.Instance.eventPagePetitCharaData);

        // Sets StoryId, StoryEpisodeId and BalloonEnable, which the page uses for its main-story
        // button.
        this.getMainStoryState();

        // Must stay after the EventEndFlag assignment, because setTitleBar branches on it.
        this.setTitleBar(mEventObj.event_name_id);
    }

    /// <summary>
    /// フッターのテキストを作成.
    /// </summary>
    /// <param name="eventNameId_">イベント名のマスタ.</param>
    private void setTitleBar(int eventNameId_)
    {
        this.TitleBar = new EventPagePetitData.StaticMenuTitleBar();
        this.TitleBar.title = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Title07);

        // Both branches use the event name for the first line; an ended event gets a different
        // second line and leaves thirdInfoText null.
        if (this.EventEndFlag == true)
        {
            this.TitleBar.firstInfoText = SysString.GetD_Event(eventNameId_);
            this.TitleBar.secondInfoText = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Text11);
        }
        else
        {
            this.TitleBar.firstInfoText = SysString.GetD_Event(eventNameId_);
            this.TitleBar.secondInfoText = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Title07_FlowText02);
            this.TitleBar.thirdInfoText = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Title07_FlowText03);
        }
    }

    private void getMainStoryState()
    {
        this.BalloonEnable = false;
        var mStoryEpisode = SysMaster.Instance.m_story_episode;
        var mStoryEpisodeCount = mStoryEpisode.Length;
        var uStoryEpisode = SysUser.Instance.u_story_episode;
        // A null user episode array is treated as zero records.
        var uStoryEpisodeCount = uStoryEpisode == null ? 0 : uStoryEpisode.Length;

        // Both branches first pick the first user episode with read_flag 0, in array order; they
        // differ only when every user episode is read.
        if (mStoryEpisodeCount == uStoryEpisodeCount)
        {
            for (int i = 0; i < uStoryEpisodeCount; i++)
            {
                var userObj = uStoryEpisode[i];
                if (userObj.read_flag == 0)
                {
                    this.StoryId = userObj.act_id;
                    this.StoryEpisodeId = userObj.episode_id;
                    this.BalloonEnable = true;
                    return;
                }
            }

            // Every master episode has a user record and all are read, so both ids become -1 and
            // no balloon shows; the page then opens the main story top. Example: 12 master
            // episodes and 12 read user episodes give -1 and -1.
            this.StoryId = -1;
            this.StoryEpisodeId = -1;
        }
        else
        {
            for (int i = 0; i < uStoryEpisodeCount; i++)
            {
                var userObj = uStoryEpisode[i];
                if (userObj.read_flag == 0)
                {
                    this.StoryId = userObj.act_id;
                    this.StoryEpisodeId = userObj.episode_id;
                    this.BalloonEnable = true;
                    return;
                }
            }

            // With every user record read, the master entry whose index equals the user count is
            // offered. Example: 12 master episodes and 9 read user records select
            // mStoryEpisode[9]; a null user array selects mStoryEpisode[0].
            var masterObj = mStoryEpisode[uStoryEpisodeCount];
            this.StoryId = masterObj.act_id;
            this.StoryEpisodeId = masterObj.episode_id;
            this.BalloonEnable = true;
        }

    }

    /// <summary>
    /// キャラクターのデータをセット.
    /// </summary>
    /// <param name="eventPagePetitCharaData_">キャラ情報のデータ.</param>
    private void setCharaData(EventPagePetitCharaData eventPagePetitCharaData_)
    {
        this.CardId = eventPagePetitCharaData_.cardId;
        this.VoiceDataList = eventPagePetitCharaData_.voiceDataList;
    }
}
