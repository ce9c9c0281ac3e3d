/*
 * Runs the event main page: Awake binds every button callback into the nested groups. Init, called
 * once event data has loaded, reads fresh data objects and fills the labels, the story and
 * performance buttons, the period text, the static menu and the background, then plays the
 * in-animations. Each action that leaves the page plays the out-animations of the three animators
 * and navigates from the info animator's finish callback, with AppUICollider switched on during
 * the transition. Update ticks the event button group every frame so the performance countdown
 * label keeps refreshing. The nested serializable classes are widget groups configured in the
 * inspector.
 */
using UnityEngine;

using System;
using System.Collections.Generic;
using Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot;

// イベントページコントローラー(メインページ)
public class EventPageCtrlMain : EventPageCommon
{
    /// <summary>
    /// Sentinel assigned to NumberWindow.Number when there is no value to show; labelSet renders
    /// exactly -1 as "- " followed by the unit instead of a formatted number.
    /// </summary>
    private const int NumberHyphen = -1;
    /// <summary>
    /// Argument keys sent with OutToNext; the next screen reads its ids under these names.
    /// </summary>
    private const string StoryIdKey = "storyId";
    private const string ProgramIdKey = "program_id";
    private const string PerformanceIdKey = "performance_id";
    // イベント終了
    [Header("イベント終了")] [SerializeField] private EventEnd m_evEnd;

    // ウインドウ
    [Header("期間")] [SerializeField] private LabelBase m_info;

    // ボタングループ
    [Header("ボタングループ")] [SerializeField] private ButtonGroup m_buttonGroup;

    // イベントボタングループ
    [Header("イベントボタングループ")] [SerializeField] private EvButtonGroup m_evButtonGroup;

    // ラベルグループ
    [Header("ラベルグループ")] [SerializeField] private LabelGroup m_labelGroup;

    // コントローラー
    [Header("コントローラーグループ")] [SerializeField] private ControllerGroup m_controllerGroup;

    static private Action cbo;

    // Awake
    void Awake()
    {
        // Callbacks are bound once here, before Init supplies any data, so button behaviour is
        // fixed up front and only labels and colliders change later.
        m_buttonGroup.Awake(onRanking, onRewardList, onHowTo);
        m_evButtonGroup.Awake(onEvStory, onEvActing, onEvPerformance);
    }

    // Update
    void Update()
    {
        // Advances the Procedure that EvButtonGroup.Setup pointed at the countdown, so the acting
        // label and its target are re-evaluated every frame.
        m_evButtonGroup.EvButtonUpdate();
    }

    // Init (Dataの読込が完了した時点で呼び出される処理)
    public void Init()
    {
        setup();
    }

    // setup
    private void setup()
    {
        // Both objects read the current AppSceneEventPage state in their constructors, so every
        // value shown below is a snapshot taken when Init runs.
        EventPageEventData eventData = new EventPageEventData();
        EventPageCategoryData categoryData = new EventPageCategoryData();

        // StaticMenu表示設定
        setStaticMenu(StaticMenu.Instance, categoryData.TitleBar);

        m_labelGroup.Init(eventData.TotalPoint, eventData.NextRewardPoint, eventData.CurrentRanking, eventData.NextRewardData, categoryData, eventData.EventEndFlag);
        // Init runs before Setup because Init loads the badge templates that the countdown started
        // by Setup formats into the acting label.
        m_evButtonGroup.Init(eventData.EventEndFlag);
        // PerformanceLimit becomes the countdown target, and the unit string is inserted into the
        // story button text.
        m_evButtonGroup.Setup(eventData.NextRewardData, eventData.PerformanceLimit, categoryData.UnitNameStr);
        m_evEnd.EvEndCheck(true, false, eventData.EventEndFlag);
	    // The event end date is formatted as "M/d H:mm", for example 3/5 9:00, and inserted into
	    // the localized period template.
	    m_info.Label = string.Format(SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_InfoSet05),eventData.EventLimit.ToString("M/d H:mm"));

        // The resource number selects the background file; 7 loads EventBg01_007.png.
        m_controllerGroup.SetImage(eventData.EventResourceNo);
        m_controllerGroup.AnimInAll();
    }

    // StaticMenuの各種設定
    void setStaticMenu(StaticMenu staticMenu_, EventPageCategoryData.StaticMenuTitleBar titleBar_)
    {
        staticMenu_.SetTitleBarText(titleBar_.title, titleBar_.firstInfoText, titleBar_.secondInfoText, titleBar_.thirdInfoText);
        // When the static menu starts its own transition, Finish is passed as the info animator's
        // finish callback, so the menu finishes only after the page has animated out.
        staticMenu_.SetBeginDelegate(delegate ()
        {
            // ボタンがoff　ウィンドウがoffになってからFinish()を呼ぶ
            m_controllerGroup.AnimOutAll(staticMenu_.Finish);
        });
        staticMenu_.SetPageTop(onMypege);
        // Registers this event's id as the back target.
        staticMenu_.AddBack(AppScene<AppSceneEventPage>.Instance.EventId);
    }

    // ボタン用delegate ランキング
    void onRanking()
    {
        // Navigation waits for the out-animations to finish so the scene change does not cut them
        // off.
        m_controllerGroup.AnimOutAll(delegate ()
        {
            AppSceneEventRanking.SceneNext(AppScene<AppSceneEventPage>.Instance.EventId);
        });
    }

    // ボタン用delegate 報酬リスト
    void onRewardList()
    {
        // Opens a dialog over the page without animating out, so the page stays in place
        // underneath.
        AppScene<AppSceneEventPage>.Instance.RewardListDialogOpen(UIDialogRewardListScrollMain.RewardTab.Point);
    }

    // ボタン用delegate 遊び方
    void onHowTo()
    {
        AppScene<AppSceneEventPage>.Instance.HowToDialogOpen();
    }

    // ボタン用delegate イベントストーリー
    void onEvStory()
    {
        // The story id is forwarded untyped under StoryIdKey; OutToNext hands it to the next
        // screen only after the animations end.
        object eventStoryId = AppScene<AppSceneEventPage>.Instance.MEventObj.event_story_id;

        m_controllerGroup.OutToNext(
            AppScreen.ScreenType.Story_Event_Story,
            new KeyValuePair<string, object>(StoryIdKey, eventStoryId));
    }

    // ボタン用delegate 期間限定公演
    private void onEvActing()
    {
		// Requires the event to have a program id; reading Value on an empty nullable throws.
		int programId = AppScene<AppSceneEventPage>.Instance.MEventObj.program_id.Value;
        // Asks the server to select the program. On any non-OK status an error dialog opens and
        // the page stays. On OK the footer badge is refreshed and the page transitions to the
        // acting screen.
        SysRequestActing.SelectProgram(
			programId,
			delegate(Comm.Api.enStatusCode statusCode)
			{
                if (statusCode != Comm.Api.enStatusCode.OK)
                {
					DialogNetworkError.OpenTop(statusCode);
					return;
                }

                // The static menu may not exist when the response arrives, so the badge refresh is
                // skipped in that case.
                if (StaticMenu.Instance != null)
                {
                    StaticMenu.Instance.FooterBadgeCheckActing();
                }

                // 通常出力に遷移
                object eventProgramId = programId;
                m_controllerGroup.OutToNext(
                    AppScreen.ScreenType.Acting_Event,
                    new KeyValuePair<string, object>(ProgramIdKey, eventProgramId));
            });
    }

    // ボタン用delegate 公演鑑賞
    private void onEvPerformance()
    {
        Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject mEvent = AppScene<AppSceneEventPage>.Instance.MEventObj;
        // A result of 0 means no viewed performance is recorded for the program.
        int performanceId = SysUser.Get_currentOpen_id(mEvent.program_id.Value);

        // 既読情報がない場合は出演選択へ飛ばす
        if (performanceId == 0)
        {
            // With nothing viewed, the performance button behaves exactly like the acting button,
            // including the server request.
            onEvActing();
            return;
        }
        // Looks up the master performance by program and performance id; the assert requires the
        // record to exist before its ids are read.
        Comm.Core.Api.GenericObjects.Master.MProgramPerformance.MProgramPerformanceObject mPerformance = SysMaster.GetProgramPerformanceObject(mEvent.program_id.Value, performanceId);
        App.Assert(mPerformance != null, "mPerformance is Null");

        // ダイジェストを表示する
        object eventProgramId = mPerformance.program_id;
        object eventPerformanceId = mPerformance.performance_id;

        // The digest screen receives both ids, taken from the master record rather than from the
        // event.
        m_controllerGroup.OutToNext(
            AppScreen.ScreenType.Acting_Digest_Top,
            new KeyValuePair<string, object>(ProgramIdKey, eventProgramId),
            new KeyValuePair<string, object>(PerformanceIdKey, eventPerformanceId));
    }

    // ボタン用delegate マイページ
    void onMypege()
    {
        // Page-top target from the static menu; it goes through the same out-animation path as the
        // other exits.
        m_controllerGroup.OutToNext(AppScreen.ScreenType.Mypage_Top);
    }

    #region サブラベルクラス系
    // Numberラベル
    [System.Serializable]
    private class NumberWindow : EventEnd
    {
        /// <summary>
        /// Nullable so labelSet can wait until both Number and Unit are assigned; they can be set
        /// in either order.
        /// </summary>
        private long? m_number;
        public long Number
        {
            set
            {
                m_number = value;
                labelSet();
            }
            // Read Number only after it has been set.
            get { return m_number.Value; }
        }

        [SerializeField]
        private UILabel m_label;

        [SerializeField]
        private UILabel m_labelTitle;

        public string Title
        {
            set { m_labelTitle.text = value; }
            get { return m_labelTitle.text; }
        }

        private string m_unit;

        public string Unit
        {
            set
            {
                m_unit = value;
                labelSet();
            }
            get { return m_unit; }
        }

        // ラベルを設定
        void labelSet()
        {
            // Writes the label only once both parts exist; Number 12345 with Unit "pt" gives
            // "12,345pt", and -1 gives "- pt".
            if (m_number != null && m_unit != null)
            {
                long number = (long)m_number;
                m_label.text = (m_number == -1 ? "- " : number.ToString("#,0")) + m_unit;
            }
        }

        // ラベル表示切替
        public void EnableLabel(bool enable)
        {
            m_label.gameObject.SetActive(enable);
        }
    }

    // ItemNumberラベル 「名称データなし => 名称データあり」で別の文字色を表示する為には数値指定が必要
    [System.Serializable]
    private class ItemNumberWindow : NumberWindow
    {
        /// <summary>
        /// An icon id of null means a normal event, shown in the inherited label. Any id switches
        /// the display to the icon and the separate item label.
        /// </summary>
        private int? m_itemIconNum;
        /// <summary>
        /// Kept apart from the base class's private number, so in item mode the inherited label is
        /// never updated.
        /// </summary>
        private long? m_number;

        [SerializeField]
        private UITexture m_itemIcon;

        [SerializeField]
        private UILabel m_labelItemNum;

        private bool IsNormalEvent
        {
            get { return m_itemIconNum == null; }
        }

        public int? ItemIconId
        {
            set
            {
                m_itemIconNum = value;
                setup();
            }
            get
            {
                return m_itemIconNum;
            }
        }

        /// <summary>
        /// Hides the base property with new, so this routing runs only through references typed
        /// ItemNumberWindow, as LabelGroup's field is.
        /// </summary>
        new public long Number
        {
            set
            {
                if (IsNormalEvent)
                {
                    base.Number = value;
                }
                else
                {
                    m_number = value;
                    // Calls this class's own labelSet, which writes to m_labelItemNum, not the
                    // inherited one.
                    labelSet();
                }

            }
            get
            {
                if (IsNormalEvent)
                {
                    return base.Number;
                }

                return m_number.Value;
            }
        }

        // アイテムアイコン付きの場合は別ラベルに表示する
        void labelSet()
        {
            long number = (long)m_number;
            if (m_number != null && Unit != null)
            {
                m_labelItemNum.text = (m_number == -1 ? "- " : number.ToString("#,0")) + Unit;
            }
        }

        private void setup()
        {
            // The icon and the item label are visible exactly when an icon id is set, and the
            // inherited label is visible only when it is not.
            m_itemIcon.gameObject.SetActive(!IsNormalEvent);
            m_labelItemNum.gameObject.SetActive(!IsNormalEvent);
            EnableLabel(IsNormalEvent);
            if (!IsNormalEvent)
            {
                // The icon texture is loaded by icon id in the "EventPage" resource group.
                m_itemIcon.mainTexture = AppResourceManager.Load<Texture>(SysPath.GetEventItem((int)m_itemIconNum), "EventPage");
            }
        }
    }

    // Buttonラベル
    [System.Serializable]
    private class NumberWindowButton : NumberWindow
    {
        // コライダー
        [SerializeField]
        private BoxCollider m_col;

        // 設定
        public void Set(Action del_)
        {
            // Each call adds another click handler with +=, so calling Set twice runs del_ twice
            // per click.
            AppClickSoundEventClick.Get(m_col.gameObject).onClick += (GameObject go) => { del_(); };
        }

        // ボタンON・OFF
        public void ColEnable(bool enable_)
        {
            m_col.enabled = enable_;
        }
    }

    // 次の報酬Buttonラベル
    [System.Serializable]
    private class NextRewardButton : NumberWindowButton
    {
        [SerializeField]
        private PrideRia.UILabelColorContainer uiLabelColorContainaer;
        [SerializeField]
        private PrideRia.WidgetColorContainer widgetColorContainer;
        public void Init(EventPageNextRewardData rewardData_)
        {
            // The button counts as used up only when no point reward remains and no loop interval
            // exists. For example, NextRewardPoint 0 with LoopIntervalPoint null gives color index
            // 1 and a disabled collider, while 0 with an interval of 500 stays at index 0 and
            // clickable.
            bool isDecrease = (rewardData_.NextRewardPoint <= 0 && rewardData_.LoopIntervalPoint == null);
            int colorIndex = isDecrease ? 1 : 0;
            uiLabelColorContainaer.ApplyColorIndex = colorIndex;
            widgetColorContainer.ApplyColorIndex = colorIndex;
            ColEnable(!isDecrease);
        }
    }

    // ボタングループ
    [System.Serializable]
    private class ButtonGroup
    {
        // ランキングボタン
        [Header("ランキングボタン")] [SerializeField] private ButtonBase m_btnRanking;

        // 報酬リスト
        [Header("報酬リスト")] [SerializeField] private ButtonBase m_btnRewardList;

        // 遊び方
        [Header("遊び方")] [SerializeField] private ButtonBase m_btnHowTo;

        // Init
        public void Awake(Action rankingDel_, Action rewardDel_, Action howToDel_)
        {
            // push
            m_btnRanking.Set(rankingDel_, true);
            m_btnRewardList.Set(rewardDel_, true);
            m_btnHowTo.Set(howToDel_, true);
        }

    }

    // イベントボタングループ
    [System.Serializable]
    private class EvButtonGroup
    {
        // イベントストーリー
        [Header("イベントストーリー")] [SerializeField] private ButtonLabel m_evStory;

        // イベント項目
        [Header("イベント項目")] [SerializeField] private ButtonLabel m_evActing;

        // エピソード出演発生時間
        private DateTime m_actingTime;

        // 公演ボタンラベル用Del
        private Action m_evActingDel;

        // 公演ボタンラベル用Del
        private Action m_evPerformanceDel;

        // 公演ボタンラベル用Del
        private Action m_evSetDel;

        /// <summary>
        /// The countdown runs through this Procedure's FuncUpdate, ticked by EvButtonUpdate.
        /// </summary>
        private Procedure m_proc = new Procedure();

        /// <summary>
        /// Filled in by Init; until then the countdown would format into empty strings.
        /// </summary>
        private string performanceOccurrenceStr = string.Empty;
        private string performanceNonOccurrenceStr = string.Empty;

        // Awake
        public void Awake(Action evStoryDel_, Action evActingDel_, Action evPerformanceDel_)
        {
            m_evActingDel = evActingDel_;
            // m_evSetDel starts as the performance callback. actingDel dispatches through it, so
            // the countdown can switch what the acting button does without rebinding the button.
            m_evSetDel = m_evPerformanceDel = evPerformanceDel_;

            // push
            m_evStory.Set(evStoryDel_, true);
            // Bound to actingDel rather than to a callback directly, so later changes to
            // m_evSetDel take effect.
            m_evActing.Set(actingDel, true);
        }

       // Init
        public void Init(bool evEndFlag_)
        {
            m_evStory.EvEndCheck(false, true, evEndFlag_);
            m_evActing.EvEndCheck(false, true, evEndFlag_);
            performanceOccurrenceStr = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Badge03);
            performanceNonOccurrenceStr = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Badge04);
        }

        // イベントボタン用Del
        private void actingDel()
        {
            if (m_evSetDel != null) m_evSetDel();
        }

        // エピソードの出演発生時間を設定
        public void Setup(EventPageNextRewardData rewardData_, DateTime actingTime_, string unit_)
        {
            evStorySetLabel(rewardData_, unit_);
            setActingTime(actingTime_);
        }

        // イベントストーリー ラベル設定
        private void evStorySetLabel(EventPageNextRewardData rewardData_, string unit_)
        {
            // A NextStoryPoint of -1 means no story unlock remains, so a fixed badge text is shown
            // instead of a point goal.
            if (rewardData_.NextStoryPoint == -1)
            {
                m_evStory.Label = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Badge02);
            }
            else
            {
                // Only the first line of the episode name is used, so "A\nB" shows "A". The point
                // is shown with separators, for example 1500 becomes "1,500".
                string[] episodeName = SysString.GetD_StoryEvent(rewardData_.EpisodeNameId).Split('\n');
                string title = episodeName[0];
                int point = rewardData_.NextStoryPoint;
                m_evStory.Label = string.Format(SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Badge01_01), title, point.ToString("#,0"), unit_);
            }
        }

        // エピソード出演発生時間を設定後、設定 公演ボタン
        private void setActingTime(DateTime actingTime_)
        {
            m_actingTime = actingTime_;

            // The countdown starts on the next Update tick.
            m_proc.FuncUpdate = procActingTime;
        }

        // 時間カウント ラベル設定
        private void procActingTime()
        {
            DateTime nowDateTime = AppUser.Date;
            TimeSpan remainingTime = m_actingTime - nowDateTime;

            // Once the limit is reached, the label switches to the non-occurrence text and the
            // button's target changes from the performance callback to the acting callback.
            if (remainingTime.TotalSeconds <= 0)
            {
                m_evActing.Label = performanceNonOccurrenceStr;

                // ボタンが既読にならないように切り替え
                m_evSetDel = m_evActingDel;
                m_proc.Func = null;
            }
            else
            {
                // Minutes are truncated from the total, so hours fold into them: 1h 5m 9s shows
                // "065:09".
                int minute = (int)remainingTime.TotalMinutes;
                int second = remainingTime.Seconds;
                string time = string.Format("{0:000}:{1:00}", minute, second);
				m_evActing.Label = string.Format(performanceOccurrenceStr, time);
            }
        }

        // Update
        public void EvButtonUpdate()
        {
            m_proc.Update();
        }
    }

    // ラベルグループ
    [System.Serializable]
    private class LabelGroup
    {
        // 累計ポイント
        [Header("累計ポイント")] [SerializeField] private ItemNumberWindow m_totalPoint;

        // 次の報酬
        [Header("次の報酬")] [SerializeField] private NextRewardButton m_nextRewardPoint;

        // 現在の順位
        [Header("現在の順位")] [SerializeField] private NumberWindow m_currentRanking;

        // イベント終了フラグ
        private bool m_evEndFlag;

        // Init
        public void Init(long totalPoint_, int nextRewardPoint_, uint? currentRank_, EventPageNextRewardData nextRewardData_, EventPageCategoryData eventCategoryData_, bool evEndFlag_)
        {
            // Stored first because setTotalPoint and setNextRewardPoint read it.
            m_evEndFlag = evEndFlag_;

            setTotalPoint(totalPoint_, eventCategoryData_);
            setNextRewardPoint(nextRewardPoint_, nextRewardData_, eventCategoryData_);
            setCurrentRanking(currentRank_, eventCategoryData_, evEndFlag_);
        }

        // 累計ポイント
        private void setTotalPoint(long totalPoint_, EventPageCategoryData eventCategoryData_)
        {
            // The icon id is set before Number, so the item/normal mode is decided before the
            // value is routed to a label.
            m_totalPoint.ItemIconId = eventCategoryData_.ItemIconId;
            m_totalPoint.Unit = eventCategoryData_.UnitNameStr;
            m_totalPoint.Title = eventCategoryData_.EventTotalPointNameStr;

            // Zero or negative totals show "- " through the sentinel.
            m_totalPoint.Number = (totalPoint_ <= 0) ? NumberHyphen : totalPoint_;

            m_totalPoint.EvEndCheck(true, true, m_evEndFlag);
        }

        // 次のポイント報酬
        private void setNextRewardPoint(int nextRewardPoint_, EventPageNextRewardData nextRewardData_, EventPageCategoryData eventCategoryData_)
        {
            // Applies the color and collider state from the reward data before the number and the
            // click handler are set.
            m_nextRewardPoint.Init(nextRewardData_);
            m_nextRewardPoint.Unit = eventCategoryData_.UnitNameStr;
            
            m_nextRewardPoint.Number = (nextRewardPoint_ <= 0) ? NumberHyphen : nextRewardPoint_;
            // The click handler captures this call's reward and category data for the dialog.
            m_nextRewardPoint.Set(delegate () { onNextReward(nextRewardData_, eventCategoryData_); });
            m_nextRewardPoint.EvEndCheck(false, true, m_evEndFlag);
        }
	

        // 次の報酬Button用Del
        private void onNextReward(EventPageNextRewardData nextRewardData_, EventPageCategoryData categoryData_)
        {
			AppScene<AppSceneEventPage>.Instance.NextRewardDialogOpen(nextRewardData_, categoryData_.UnitNameStr, categoryData_.PointStr);
        }

        // 現在の順位
        private void setCurrentRanking(uint? currentRank_, EventPageCategoryData eventCategoryData_, bool evEndFlag_)
        {
            m_currentRanking.Unit = eventCategoryData_.UnitRnakingStr;
            // A missing rank is shown as a hyphen; otherwise the uint rank is widened to long.
            m_currentRanking.Number = !currentRank_.HasValue ? NumberHyphen : (long)currentRank_.Value;
            // After the event ends, the title switches from current ranking to final ranking.
            m_currentRanking.Title = (evEndFlag_)
                ? SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_FinalRanking)
                : SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_CurrentRanking);
        }
    }

    // コントローラーグループ
    [System.Serializable]
    private class ControllerGroup
    {
        // Main
        [Header("アニメーション-Main")] [SerializeField] private AnimatorObject m_ctrlMain;

        // EvImg
        [Header("アニメーション-EvImg")] [SerializeField] private AnimatorObject m_ctrlEvImg;

        // Info
        [Header("アニメーション-Info")] [SerializeField] private AnimatorObject m_ctrlInfo;

        // 背景
        [Header("背景")] [SerializeField] private BackGround m_backGround;

        // 背景にimgをセット
        public void SetImage(int resourceNo_)
        {
            // The resource number is padded to three digits: 12 gives
            // Img/EventBg01/EventBg01_012.png.
            m_backGround.SetImage(string.Format("Img/EventBg01/EventBg01_{0:000}.png", resourceNo_), "EventPage");
        }

        // 初期位置へ移動
        public void AnimInAll()
        {
            // The collider is switched on for the animation and switched off only in
            // animInAllFinishDel. The info animator's callback is taken as the end of all three
            // animations.
            AppUICollider.On();
            m_ctrlMain.In(null);
            m_ctrlEvImg.In(null);
            m_ctrlInfo.In(animInAllFinishDel);
        }

        // AnimInAll 完了後
        private void animInAllFinishDel()
        {
            AppUICollider.Off();

            // The first-time tutorial starts only after the page has finished animating in.
            AppScene<AppSceneEventPage>.Instance.EventPageSubTutorial.FirstTimeIn();
        }

        // 画面外へ移動
        public void AnimOutAll(Action finishDel_ = null)
        {
            // Leaves the collider on; the finish callback decides what happens next.
            AppUICollider.On();
            m_ctrlMain.Out(null);
            m_ctrlEvImg.Out(null);
            m_ctrlInfo.Out(finishDel_);
        }

        // 出力イベント
        public void OutToNext(AppScreen.ScreenType type_, params KeyValuePair<string, object>[] args_)
        {
            // The main and image animators run without callbacks, and navigation is chained to the
            // info animator's Out so the effect plays before the scene changes.
            AppUICollider.On();
            // 演出を流して遷移する為 遷移までの演出時間は重ならないように
            m_ctrlMain.Out(null);
            m_ctrlEvImg.Out(null);
            if (args_ != null)
            {
                m_ctrlInfo.Out(() => AppSceneManager.Next(type_, args_));
            }
            else
            {
                m_ctrlInfo.Out(() => AppSceneManager.Next(type_));
            }
        }
    }
    #endregion
}
