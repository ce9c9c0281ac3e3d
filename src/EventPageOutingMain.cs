/*
 * Builds the outing event's top page: Init creates one EventPageOutingData for the event id and
 * hands it to the nested groups, which fill labels, bind buttons to this class's handlers, set the
 * background and toggle which objects are shown. The title bar's begin and page-top actions and
 * most scene-changing buttons first play the out animation on the three animated roots, and only
 * change scene or finish in its completion callback. While an outing act is running, Update drives
 * procActingTime through m_proc each frame to refresh the remaining-time text. Once the act is
 * over, that procedure swaps the display and detaches itself. Dialog buttons open their dialogs in
 * place without animating out.
 */
using System.Collections.Generic;

using Comm.Api;
using Comm.Core.Api.GenericObjects.Master.MEventPointReward;
using Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot;
using Comm.Core.Api.GenericObjects.User.UEventOutingSpot;

using PrideRia;
using UnityEngine;

#region クラス
class EventPageOutingMain : EventPageCommon
{
    #region 定数
    /// <summary>
    /// Key under which onBtnEvStory passes the event story id to the story screen.
    /// </summary>
    const string StoryIdKey = "storyId";
    const string ProgramIdKey = "program_id";

    /// <summary>
    /// Sprite name template for the next-reward title plate; {0} is filled with
    /// NextRewardTmpTeamType in LabelGroup.setNextTitle.
    /// </summary>
    private const string NextRewardTitleSpriteName = "Ev_Plate02_{0}";
    #endregion

    #region 変数(インスペクタ公開, リソース接続)
    [Header("ラベルグループ")]
    [SerializeField] LabelGroup m_labelGroup;

    [Header("ボタングループ")]
    [SerializeField] ButtonGroup m_buttonGroup;

    [Header("イベントボタングループ")]
    [SerializeField] EventButtonGroup m_eventButtonGroup;

    [Header("背景")]
    [SerializeField] BackGround m_backGround;

    [Header("アニメーショングループ")]
    [SerializeField] AnimationGroup m_animationGroup;

    [Header("表示変更グループ")]
    [SerializeField] SwitchDisplayGroup m_switchDisplayGroup;
    #endregion

    #region 変数(Private)
    /// <summary>
    /// Created in Init and read by every handler and by procActingTime, so Init has to run before
    /// any button press or per-frame check uses it.
    /// </summary>
    EventPageOutingData m_eventPageOutingData = null;
    #endregion

    #region インスタンスメソッド
    /// <summary>
    /// Meant to run once per page. A repeat call would find the label placeholders already replaced
    /// and would add the animated roots to AnimationGroup's list a second time.
    /// </summary>
    public void Init(int eventId_)
    {
        m_eventPageOutingData = new EventPageOutingData(eventId_);

        setStaticMenu(m_eventPageOutingData.TitleBar);

        m_labelGroup.Init(m_eventPageOutingData);

        m_buttonGroup.Init(
            onBtnNextReward,
            onBtnRanking,
            onBtnRewardList,
            onBtnHowTo);
        m_eventButtonGroup.Init(
            m_eventPageOutingData, 
            onBtnEvStory,
            onBtnOutingMap,
            onBtnOutingAct,
            onBtnOutingMapFree);

        m_backGround.SetImage(m_eventPageOutingData.BgPath, "EventPage");

        m_switchDisplayGroup.Init(m_eventPageOutingData);

        // Set after the display groups are initialised, so the first per-frame check finds the
        // labels and objects it updates already set up.
        m_proc.Func = procActingTime;

        // Init fills the animator list that AnimAllIn plays, so it has to come first.
        m_animationGroup.Init();
        m_animationGroup.AnimAllIn();
    }

    /// <summary>
    /// Driven from Update; its Func is either procActingTime or null after the act has ended.
    /// </summary>
    Procedure m_proc = new Procedure();
    void Update()
    {
        m_proc.Update();
    }
    #endregion

    #region インスタンスメソッド(Private)
    void setStaticMenu(EventPageOutingData.StaticMenuTitleBar titleBar_)
    {
        StaticMenu menu = MonoSingleton<StaticMenu>.Instance;
        menu.SetTitleBarText(titleBar_.Title, titleBar_.FirstInfoText, titleBar_.SecondInfoText, titleBar_.ThirdInfoText);
        // The menu's begin action plays the out animation first, and menu.Finish is passed as its
        // completion, so it runs only after the page has animated away.
        menu.SetBeginDelegate(delegate
        {
            m_animationGroup.AnimAllOut(menu.Finish);
        });
        menu.SetPageTop(delegate
        {
            m_animationGroup.AnimAllOut(delegate
            {
                AppSceneManager.Next(AppScreen.ScreenType.Mypage_Top);
            });
        });
        // Registers a back entry keyed by the current event id from the event page scene.
        menu.AddBack(AppScene<AppSceneEventPage>.Instance.EventId);
    }

    /// <summary>
    /// While HasOutingAct is true, rewrites the act button text with the current remaining time on
    /// each run. When it turns false, the no-act objects are shown and Func is cleared, so the
    /// check stops until Init sets it again.
    /// </summary>
    void procActingTime()
    {
        if (m_eventPageOutingData.HasOutingAct)
        {
            m_eventButtonGroup.SetOutingActLabel(m_eventPageOutingData.PerformanceRemainingTimeString);
        }
        else
        {
            m_switchDisplayGroup.SwitchDisplayWith(m_eventPageOutingData.HasOutingAct);
            m_proc.Func = null;
        }
    }

    /// <summary>
    /// Opens the next-reward dialog with the reward data built at Init; no out animation or scene
    /// change.
    /// </summary>
    void onBtnNextReward() => 
        AppScene<AppSceneEventPage>.Instance.NextOutingEventRewardDialogOpen(m_eventPageOutingData.RewardData);

    void onBtnRanking()
    {
        // The event id is read inside the completion callback, after the animation has finished.
        m_animationGroup.AnimAllOut(delegate
        {
            AppSceneEventRanking.SceneNext(
                AppScene<AppSceneEventPage>.Instance.EventId);
        });
    }

    void onBtnRewardList() => AppScene<AppSceneEventPage>.Instance.RewardListDialogOpen(UIDialogRewardListScrollMain.RewardTab.PointOutingTop);

    void onBtnHowTo() => AppScene<AppSceneEventPage>.Instance.HowToDialogOpen();

    void onBtnEvStory()
    {
        // The story id is read before the animation, and the story screen receives it under
        // StoryIdKey.
        int eventStoryId = (int)AppScene<AppSceneEventPage>.Instance.MEventObj.event_story_id;
        m_animationGroup.AnimAllOut(delegate
        {
            AppSceneManager.Next(
                AppScreen.ScreenType.Story_Event_Story,
                new KeyValuePair<string, object>(StoryIdKey, eventStoryId));
        });
    }

    void onBtnOutingMap()
    {
        // program_id is nullable and .Value is read, so this handler needs the event to carry a
        // program id. The event id is captured here for use in the later callbacks.
        int programId = AppScene<AppSceneEventPage>.Instance.MEventObj.program_id.Value;
        int eventId = AppScene<AppSceneEventPage>.Instance.EventId;

        // The program is selected on the server before moving to the map. A non-OK status opens
        // the network error dialog and leaves the page as it is, without playing the out
        // animation.
        SysRequestActing.SelectProgram(programId, delegate (enStatusCode statusCode)
        {
            if (statusCode != enStatusCode.OK)
            {
                DialogNetworkError.OpenTop(statusCode);
                return;
            }

            // The footer badge is refreshed only when the StaticMenu instance exists.
            if (MonoSingleton<StaticMenu>.Instance != null)
            {
                MonoSingleton<StaticMenu>.Instance.FooterBadgeCheckActing();
            }

            m_animationGroup.AnimAllOut(delegate
            {
                AppSceneOutingMap.Next(eventId: eventId);
            });
        });
    }

    void onBtnOutingAct()
    {
        int programId = AppScene<AppSceneEventPage>.Instance.MEventObj.program_id.Value;
        // Outing and spot ids come from the act currently running, so this button depends on
        // HasOutingAct being true; both values are captured before the out animation starts.
        int outingId = m_eventPageOutingData.CurrentOutingAct.OutingId;
        int spotId = (int)m_eventPageOutingData.CurrentOutingAct.OutingSpot;
        m_animationGroup.AnimAllOut(delegate
        {
            AppSceneDigest.Next(
                programId: programId,
                outingId: outingId,
                spotId: spotId);
        });
    }

    /// <summary>
    /// Unlike onBtnOutingMap, moves to the map without a server program selection.
    /// </summary>
    void onBtnOutingMapFree()
    {
        m_animationGroup.AnimAllOut(delegate
        {
            AppSceneOutingMap.Next(AppScene<AppSceneEventPage>.Instance.EventId);
        });
    }
    #endregion

    #region 内部クラス
    /// <summary>
    /// Each label's existing text serves as its format template with {0}, so the text set on the
    /// object decides the wording and Init replaces the placeholder once.
    /// </summary>
    [System.Serializable]
    class LabelGroup
    {
        [Header("累計Pt")]
        [SerializeField] UILabel m_ctrlPoint;

        [Header("次の報酬までポイント")]
        [SerializeField] UILabel m_ctrlNextNum;

        [Header("次の報酬までポイント")]
        [SerializeField] UILabelColorContainer m_ctrlNextNumColor;

        [Header("次の報酬までタイトル")]
        [SerializeField] UILabel m_ctrlNextTitle;

        [Header("次の報酬までタイトル背景")]
        [SerializeField] UISprite m_ctrlNextTitleBase;

        [Header("現在の順位")]
        [SerializeField] UILabel m_ctrlRankingNum;

        [Header("現在の順位タイトル")]
        [SerializeField] UILabel m_ctrlRankingTitle;

        [Header("おでかけ先解放率")]
        [SerializeField] UILabel m_ctrlOpenSpotNum;

        [Header("期間")]
        [SerializeField] UILabel m_ctrlLmit;

        public void Init(EventPageOutingData eventPageOutingData_)
        {
            m_ctrlPoint.text = string.Format(format: m_ctrlPoint.text, arg0: eventPageOutingData_.TotalPointString);

            m_ctrlNextNum.text = string.Format(format: m_ctrlNextNum.text, arg0: eventPageOutingData_.NextRewardPointString);

            m_ctrlRankingNum.text = string.Format(format: m_ctrlRankingNum.text, arg0: eventPageOutingData_.CurrentRankingString);
            // Once the event has ended the title reads as the final ranking, before that as the
            // current ranking.
            m_ctrlRankingTitle.text = eventPageOutingData_.IsEventEnd ?
                SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_FinalRanking)
                : SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_CurrentRanking);

            m_ctrlLmit.text = string.Format(
                format: m_ctrlLmit.text,
                arg0: eventPageOutingData_.EventLimitDateString);

            setNextTitle(eventPageOutingData_);

            setOpenSpotNum(eventPageOutingData_.RewardData);
        }

        void setNextTitle(EventPageOutingData eventPageOutingData_)
        {
            // A null spot means every spot is cleared; then the title, number colour and plate
            // sprite keep the values set on the objects.
            var spot = eventPageOutingData_.RewardData.NextRewardSpot;
            if (spot != null)
            {
                m_ctrlNextTitle.text = string.Format(
                    format: m_ctrlNextTitle.text,
                    arg0: (int)spot);
                // One team type value drives both the number colour and the plate sprite; when it
                // formats as 2, the sprite name becomes Ev_Plate02_2.
                m_ctrlNextNumColor.ApplyColorIndex =
                    eventPageOutingData_.NextRewardTmpTeamType;

                m_ctrlNextTitleBase.spriteName = string.Format(
                    format: NextRewardTitleSpriteName,
                    arg0: eventPageOutingData_.NextRewardTmpTeamType);
            }
        }

        /// <summary>
        /// The denominator is the count of Sys.OutingSpot names. With every spot cleared the
        /// numerator is the literal 4; otherwise it is the integer value of the next spot to clear.
        /// If neither case applies the label keeps its existing text.
        /// </summary>
        void setOpenSpotNum(EventPageOutingRewardData rewardData_)
        {
            if (rewardData_.CurrentRewardStatus == EventPageOutingRewardData.RewardStatus.AllSpotComplete)
            {
                m_ctrlOpenSpotNum.text = 4 + "/" + System.Enum.GetNames(typeof(Sys.OutingSpot)).Length;
            }
            else if (rewardData_.NextRewardSpot != null)
            {
                m_ctrlOpenSpotNum.text = (int)rewardData_.NextRewardSpot + "/" + System.Enum.GetNames(typeof(Sys.OutingSpot)).Length;
            }
        }
    }

    /// <summary>
    /// Binds the four lower buttons to the handlers passed in, matched by parameter order.
    /// </summary>
    [System.Serializable]
    class ButtonGroup
    {
        [Header("確認ダイアログ（報酬）")]
        [SerializeField] ButtonBase m_btnNextReward;

        [Header("ランキングボタン")]
        [SerializeField] ButtonBase m_btnRanking;

        [Header("報酬リスト")]
        [SerializeField] ButtonBase m_btnRewardList;

        [Header("遊び方")]
        [SerializeField] ButtonBase m_btnHowTo;

        public void Init(
            System.Action onBtnNextReward_,
            System.Action onBtnRanking_,
            System.Action onBtnRewardList_,
            System.Action onBtnHowTo_)
        {
            m_btnNextReward.Set(onBtnNextReward_);
            m_btnRanking.Set(onBtnRanking_);
            m_btnRewardList.Set(onBtnRewardList_);
            m_btnHowTo.Set(onBtnHowTo_);
        }
    }

    /// <summary>
    /// Binds the four event buttons and sets their texts; the act button's template is kept so its
    /// text can be reformatted on every procedure run.
    /// </summary>
    [System.Serializable]
    class EventButtonGroup
    {
        [Header("イベントストーリー")]
        [SerializeField] ButtonLabel m_btnEvStory;

        [Header("おでかけマップ")]
        [SerializeField] ButtonLabel m_btnOutingMap;

        [Header("おでかけACT")]
        [SerializeField] ButtonLabel m_btnOutingAct;

        [Header("おでかけフリーマップ")]
        [SerializeField] ButtonLabel m_btnOutingMapFree;

        /// <summary>
        /// Read once in Init; SetOutingActLabel formats against it, so a call before Init would
        /// give an empty label.
        /// </summary>
        string m_performanceRemainingTimeStringBase = string.Empty;
        public void Init(
            EventPageOutingData eventPageOutingData_,
            System.Action onBtnEvStory_,
            System.Action onBtnOutingMap_,
            System.Action onBtnOutingAct_,
            System.Action onBtnOutingMapFree_)
        {
            m_btnEvStory.Set(onBtnEvStory_);
            m_btnOutingMap.Set(onBtnOutingMap_);
            m_btnOutingAct.Set(onBtnOutingAct_);
            m_btnOutingMapFree.Set(onBtnOutingMapFree_);

            setEvStoryLabel(eventPageOutingData_.RewardData);

            m_btnOutingMap.Label = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_InfoSet15);

            m_performanceRemainingTimeStringBase = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_InfoSet14);
            SetOutingActLabel(eventPageOutingData_.PerformanceRemainingTimeString);
            
            m_btnOutingMapFree.Label = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_InfoSet16);
        }

        void setEvStoryLabel(EventPageOutingRewardData rewardData_)
        {
            // InitNum means no further episode is waiting to be opened by points, so a fixed badge
            // text replaces the point count.
            if (rewardData_.NextStoryPoint == EventPageOutingRewardData.InitNum)
            {
                m_btnEvStory.Label = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Badge02);
            }
            else
            {
                // Only the first line of the episode name goes into the label. The point count
                // uses "#,0", so 12345 shows as 12,345 in a culture with comma grouping.
                string storyName = SysString.GetD_StoryEvent(rewardData_.EpisodeNameId).Split('\n')[0];
                int nextStoryPoint = rewardData_.NextStoryPoint;
                m_btnEvStory.Label = string.Format(
                    format: SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Badge01),
                    arg0: storyName,
                    arg1: nextStoryPoint.ToString("#,0"));
            }
        }

        /// <summary>
        /// Called from Init and from procActingTime on each run while an act is active.
        /// </summary>
        public void SetOutingActLabel(string remainingTimeString_)
        {
            m_btnOutingAct.Label = string.Format(
                format: m_performanceRemainingTimeStringBase,
                arg0: remainingTimeString_);
        }
    }

    /// <summary>
    /// Plays In or Out on the three root objects together and starts the three pop-info loop
    /// animations on one shared manager.
    /// </summary>
    [System.Serializable]
    class AnimationGroup
    {
        [Header("Ctrl_EvImg")]
        [SerializeField] GameObject m_ctrlEvImg;

        [Header("Ctrl_Main")]
        [SerializeField] GameObject m_ctrlMain;

        [Header("Ctrl_Info")]
        [SerializeField] GameObject m_ctrlInfo;

        [Header("Ctrl_EvStory_PopInfo")]
        [SerializeField] LoopAnimation m_EvStoryPopInfo;

        [Header("Ctrl_OutingMap_PopInfo")]
        [SerializeField] LoopAnimation m_OutingMapPopInfo;

        [Header("Ctrl_OutingAct_PopInfo")]
        [SerializeField] LoopAnimation m_OutingActPopInfo;

        [Header("PopLoopAnimationManager")]
        [SerializeField] LoopAnimationManager m_loopAnimationManger;

        /// <summary>
        /// Filled by Init; AnimAllIn and AnimAllOut play exactly the helpers in this list.
        /// </summary>
        List<AnimatorHelper> m_animatorHelpers = new List<AnimatorHelper>();
        public void Init()
        {
            m_animatorHelpers.Add(AnimatorHelper.Get(m_ctrlEvImg));
            m_animatorHelpers.Add(AnimatorHelper.Get(m_ctrlMain));
            m_animatorHelpers.Add(AnimatorHelper.Get(m_ctrlInfo));

            m_EvStoryPopInfo.Init(m_loopAnimationManger);
            m_OutingMapPopInfo.Init(m_loopAnimationManger);
            m_OutingActPopInfo.Init(m_loopAnimationManger);
        }

        public void AnimAllIn(System.Action finishDel_ = null)
        {
            // AppUICollider.On is called before the animation and Off in its completion callback,
            // so the two bracket the whole animation.
            AppUICollider.On();
            AnimatorHelper.PlayAll("In", delegate
                {
                    AppUICollider.Off();
                    // After the in animation the event page's sub tutorial gets its first-time
                    // call, then the optional callback runs.
                    AppScene<AppSceneEventPage>.Instance.EventPageSubTutorial.FirstTimeIn();

                    if (finishDel_ != null)
                        finishDel_();
                },
                m_animatorHelpers);
        }

        public void AnimAllOut(System.Action finishDel_ = null)
        {
            AppUICollider.On();
            AnimatorHelper.PlayAll(
                "Out",
                delegate
                {
                    AppUICollider.Off();
                    if (finishDel_ != null)
                        finishDel_();
                },
                m_animatorHelpers);
        }
    }

    /// <summary>
    /// Each header pair is set to opposite states: ongoing or finished event, rewards left or all
    /// spots complete, act running or none.
    /// </summary>
    [System.Serializable]
    class SwitchDisplayGroup
    {
        [Header("イベント中表示物")]
        [SerializeField] GameObject m_onGoingEvent;

        [Header("イベント終了時表示物")]
        [SerializeField] GameObject m_onFinishedEvent;

        [Header("ポイント報酬未取得有")]
        [SerializeField] GameObject m_onPointReward;

        [Header("ポイント報酬全取得済")]
        [SerializeField] GameObject m_onRoopReward;

        [Header("おでかけACT発生中")]
        [SerializeField] GameObject m_onOutingAct;

        [Header("おでかけACT未発生")]
        [SerializeField] GameObject m_onNoOutingAct;

        [Header("おでかけACTタイミング合わせ用")]
        [SerializeField] GameObject m_onEitherAct;

        public void Init(EventPageOutingData eventPageOutingData)
        {
            m_onGoingEvent.SetActive(!eventPageOutingData.IsEventEnd);
            m_onFinishedEvent.SetActive(eventPageOutingData.IsEventEnd == true);

            bool isAllScenesComplete = eventPageOutingData.RewardData.CurrentRewardStatus == EventPageOutingRewardData.RewardStatus.AllSpotComplete;
            m_onPointReward.SetActive(!isAllScenesComplete);
            m_onRoopReward.SetActive(isAllScenesComplete == true);

            // procActingTime calls SwitchDisplayWith again when the act ends, so after Init only
            // the act pair changes.
            SwitchDisplayWith(eventPageOutingData.HasOutingAct);
        }

        public void SwitchDisplayWith(bool hasOutingAct)
        {
            m_onNoOutingAct.SetActive(!hasOutingAct);
            m_onOutingAct.SetActive(hasOutingAct == true);
        }
    }
    #endregion
}
#endregion
