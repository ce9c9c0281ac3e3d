/*
 * Runs the vote-event page. Awake connects the page's buttons to their handlers. Init then loads
 * the event's EventPageVoteData and fills the title bar, point and rank labels, event-end state
 * and event badges. It then picks a card and plays the intro animation, whose completion starts
 * that card's voice. Update advances the badge countdown every frame. Nested serializable classes
 * each own one area of the prefab. Most navigation handlers play the out-animation first and
 * change scene only in its completion callback.
 */
using Comm.Core.Api.GenericObjects.Master.MEvent;
using System;
using System.Collections.Generic;
using UnityEngine;

public class EventPageVoteMain : EventPageCommon
{
    /// <summary>
    /// Sentinel for NumberWindow.Number that shows "- " instead of a figure. Total points, rank and
    /// next reward map missing or non-positive values to it.
    /// </summary>
    private const int NumberHyphen = -1;
    /// <summary>
    /// Argument keys for the KeyValuePairs handed to the next scene: storyId for the story screen,
    /// program_id and performance_id for the acting screens.
    /// </summary>
    private const string StoryIdKey = "storyId";
    private const string ProgramIdKey = "program_id";
    private const string PerformanceIdKey = "performance_id";

    [Header("イベント終了")]
    [SerializeField]
    private EventEnd m_evEnd;

    [Header("ボタングループ")]
    [SerializeField]
    private ButtonGroup m_buttonGroup;

    [Header("イベントボタングループ")]
    [SerializeField]
    private EvButtonGroup m_evButtonGroup;

    [Header("ラベルグループ")]
    [SerializeField]
    private LabelGroup m_labelGroup;

    [Header("アニメーショングループ")]
    [SerializeField]
    private AnimationGroup m_animationGroup;

    [Header("カードチェンジ")]
    [SerializeField]
    private CardChange m_cardChange;

    //--------------------------------↑　メンバ変数　--------------------------------



    //--------------------------------↓　メンバクラス　--------------------------------
    /// <summary>
    /// 数値ウインドウ用クラス
    /// </summary>
    [Serializable]
    private class NumberWindow : EventEnd
    {
        private long m_number;
        /// <summary>
        /// Assigning Number rewrites the label at once through labelSet.
        /// </summary>
        public long Number
        {
            get { return m_number; }
            set
            {
                m_number = value;
                labelSet();
            }
        }


        public string Title
        {
            get { return m_labelTitle.text; }
            set { m_labelTitle.text = value; }
        }

        [SerializeField]
        private UILabel m_label;
        [SerializeField]
        private UILabel m_labelTitle;

        private void labelSet()
        {
            // -1 shows "- ". Any other value is grouped by thousands, so 1234567 becomes
            // "1,234,567".
            string numberStr = m_number == NumberHyphen ? "- " : m_number.ToString("#,0");
            // The label's current text serves as the format template, and its {0} is replaced by
            // the number string.
            m_label.text = string.Format(m_label.text, numberStr);
        }

        public void EnableLabel(bool enable)
        {
            // Only the number label is hidden; the title label stays.
            m_label.gameObject.SetActive(enable);
        }
    }

    [Serializable]
    private class NumberWindowButton : NumberWindow
    {
        [SerializeField]
        private BoxCollider m_col;

        public void Set(Action del_)
        {
            // Subscribes a wrapper that ignores the clicked GameObject and runs del_. Each call
            // adds one more subscriber with +=.
            AppClickSoundEventClick.Get(m_col.gameObject).onClick += delegate (GameObject go) { del_(); };
        }

        public void ColEnable(bool enable_)
        {
            m_col.enabled = enable_;
        }
    }
    [Serializable]
    private class NextRewardButton : NumberWindowButton
    {
        [SerializeField]
        private PrideRia.UILabelColorContainer uiLabelColorContainaer;
        [SerializeField]
        private PrideRia.WidgetColorContainer widgetColorContainer;

        public void Init(EventPageNextRewardData rewardData_)
        {
            // The button gets colour index 1 and no clicks only when no positive next-reward point
            // is left and LoopIntervalPoint is null. A non-null loop interval keeps it active even
            // at 0 points.
            if (rewardData_.NextRewardPoint <= 0 && rewardData_.LoopIntervalPoint == null)
            {
                uiLabelColorContainaer.ApplyColorIndex = 1;
                widgetColorContainer.ApplyColorIndex = 1;
                ColEnable(false);
                return;
            }

            uiLabelColorContainaer.ApplyColorIndex = 0;
            widgetColorContainer.ApplyColorIndex = 0;
            ColEnable(true);
        }
    }

    [Serializable]
    private class TotalPoint
    {
        [SerializeField]
        private NumberWindow m_totalPoint;

        public void Init(long totalPoint_, bool evEndFlag_)
        {
            // Totals of 0 or less show "- ", while 1500 shows "1,500".
            m_totalPoint.Number = totalPoint_ <= 0 ? NumberHyphen : totalPoint_;
            m_totalPoint.EvEndCheck(true,true, evEndFlag_);
        }
    }

    [Serializable]
    private class CurrentRank
    {
        [SerializeField]
        private NumberWindow m_currentRank;

        public void Init(uint? currentRank_, bool evEndFlag_)
        {
            setCurrentRanking(currentRank_);
            m_currentRank.Title = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_CurrentRanking);
            // The callback swaps the title to the final-ranking string. It is assigned before
            // EvEndCheck so it is already set when that check runs with the end flag.
            m_currentRank.EvEndDel = onCurrentRanking;
            m_currentRank.EvEndCheck(true,true, evEndFlag_);
        }

        private void setCurrentRanking(uint? currentRank_)
        {
            // A null rank shows "- "; any other rank is widened from uint to long.
            m_currentRank.Number = (currentRank_ == null) ? NumberHyphen : (long)currentRank_.Value;
        }

        private void onCurrentRanking()
        {
            m_currentRank.Title = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_FinalRanking);
        }
    }

    /// <summary>
    /// カードチェンジ用クラス
    /// </summary>
    [Serializable]
    private class CardChange : AnimatorObject
    {
        /// <summary>
        /// ボタンステート
        /// </summary>
        private enum ButtonState
        {
            On,
            Off,
        }

        /// <summary>
        /// ボイスステート
        /// </summary>
        private enum VoiceState
        {
            Play,
            Stop,
        }



        //--------------------------------↓　メンバ変数　--------------------------------
        [Header("テクスチャ")]
        [SerializeField]
        private UITexture m_imgChr;

        [Header("WidgetColorContainer")]
        [SerializeField]
        private PrideRia.WidgetColorContainer m_widgetColorContainer;

        [Header("チェンジボタン")]
        [SerializeField]
        private BoxCollider m_changeBtnCol;

        [Header("ボタンキャラ")]
        [SerializeField]
        private ButtonBase m_btnChara;

        /// <summary>
        /// Index into cardIdList, kept in range by the CurrentNum setter.
        /// </summary>
        private int m_currentNum;

        /// <summary>
        /// ボイスセクション
        /// </summary>
        private Sys.VoteSection m_voiceSection;

        /// <summary>
        /// スキップカードID
        /// </summary>
        private int? m_skipCardId;
        /// <summary>
        /// The count of MEventCheerPlaceObjList entries is the bound used for indexes into
        /// cardIdList.
        /// </summary>
        private int MaxNum { get { return AppScene<AppSceneEventPage>.Instance.MEventCheerPlaceObjList.Count; } }
        private int CurrentNum
        {
            get { return m_currentNum; }
            set
            {
                // Wraps to 0 only when the value reaches MaxNum. With MaxNum 3, incrementing 2
                // gives 3, which is stored as 0.
                m_currentNum = value >= MaxNum ? 0 : value;
            }
        }
        private int GetCardId
        {
            get
            {
                // During BeforeEnd the favourite card is skipped by advancing the index and trying
                // again. Reading this property can therefore change CurrentNum. If every entry
                // equals the skip id, the card at the current index is used.
                if (m_voiceSection == Sys.VoteSection.BeforeEnd && m_skipCardId != null)
                {
                    // With cardIdList [5,7,9], skip id 7 and CurrentNum 1, index 1 matches and
                    // CurrentNum becomes 2. Then 9 differs, so the loop breaks and 9 is returned.
                    // The loop runs at most MaxNum times, so it always ends.
                    for (int i = 0; i < MaxNum; i++)
                    {
                        if (m_skipCardId != AppScene<AppSceneEventPage>.Instance.cardIdList[CurrentNum]) break;
                        CurrentNum++;
                    }
                }
                return AppScene<AppSceneEventPage>.Instance.cardIdList[CurrentNum];
            }
        }



        //--------------------------------↓　メソッド　--------------------------------
        public void Init(int? skipCardId, Sys.VoteSection voiceSection_)
        {
            m_skipCardId = skipCardId;
            m_voiceSection = voiceSection_;
            // rand.Next(0, MaxNum) yields 0 to MaxNum-1, so the page opens on a random card.
            System.Random rand = new System.Random();
            CurrentNum = rand.Next(0, MaxNum);
            // setTexture reads GetCardId, so a favourite card drawn at the random index is already
            // skipped here.
            setTexture();
            // Tapping the character runs onBtnCharaDel.
            m_btnChara.Set(onBtnCharaDel, false);
        }

        /// <summary>
        /// ボイス再生
        /// </summary>
        public void OnVoice()
        {
            voiceControl(VoiceState.Play);
        }

        /// <summary>
        /// ボタンキャラクタークリックデリゲート
        /// </summary>
        private void onBtnCharaDel()
        {
            // Stop comes before Play so that each tap restarts the current character's voice.
            voiceControl(VoiceState.Stop);
            voiceControl(VoiceState.Play);
        }

        /// <summary>
        /// 変更クリック
        /// </summary>
        public void OnChange()
        {
            // AppUICollider.On here pairs with Off in inAnimFinishDel, spanning the whole out/in
            // sequence. The change button stays disabled for the same span.
            AppUICollider.On();
            changeBtnControl(ButtonState.Off);
            // The voice is stopped while the old card is still current.
            voiceControl(VoiceState.Stop);

            // Moves on one card, wrapping at MaxNum. GetCardId may then move further to pass the
            // favourite.
            CurrentNum++;
            Out(delegate ()
            {
                // The old texture must be released before setTexture replaces mainTexture. In the
                // reverse order, the newly loaded texture would be the one released.
                releaseTextture();
                setTexture();
                In(inAnimFinishDel);
            });
        }

        /// <summary>
        /// インアニメ終了デリゲート
        /// </summary>
        private void inAnimFinishDel()
        {
            // Only after the in-animation ends are input, the change button and the new card's
            // voice restored.
            AppUICollider.Off();
            changeBtnControl(ButtonState.On);
            voiceControl(VoiceState.Play);
        }

        /// <summary>
        /// 画像設定
        /// </summary>
        private void setTexture()
        {
            // Loads the card image for the current id under the "EventPage" group, the same group
            // name releaseTextture releases from.
            m_imgChr.mainTexture = AppResourceManager.Load<UnityEngine.Texture>(SysPath.GetCard20(GetCardId), "EventPage");
        }
        /// <summary>
        /// テクスチャ破棄
        /// </summary>
        private void releaseTextture()
        {
            AppResourceManager.Release(m_imgChr.mainTexture, "EventPage");
        }

        /// <summary>
        /// ボイスの管理
        /// </summary>
        private void voiceControl(VoiceState voiceState_)
        {
            // The card id is resolved even for Stop and even when the section is None. Resolving
            // it can advance CurrentNum past the skip card.
            int charaId = SysMaster.GetCardObject(GetCardId).chara_id;
            // With VoteSection.None, voices are neither played nor stopped.
            if (m_voiceSection != Sys.VoteSection.None)
            {
                switch (voiceState_)
                {
                    case VoiceState.Play:
                        AppScene<AppSceneEventPage>.Instance.eventPageVoteVoice.Play(charaId);
                        break;
                    case VoiceState.Stop:
                        AppScene<AppSceneEventPage>.Instance.eventPageVoteVoice.Stop();
                        break;
                }
            }
        }

        /// <summary>
        /// チェンジボタンの管理
        /// </summary>
        /// <param name="buttonState_">ボタンステート</param>
        private void changeBtnControl(ButtonState buttonState_)
        {
            // On pairs colour index 0 with an enabled collider; Off pairs index 1 with a disabled
            // collider.
            switch (buttonState_)
            {
                case ButtonState.On:
                    m_widgetColorContainer.ApplyColorIndex = 0;
                    m_changeBtnCol.enabled = true;
                    break;
                case ButtonState.Off:
                    m_widgetColorContainer.ApplyColorIndex = 1;
                    m_changeBtnCol.enabled = false;
                    break;
            }
        }
    }

    /// <summary>
    /// ボタングループ用クラス
    /// </summary>
    [Serializable]
    private class ButtonGroup
    {
        [Header("ランキングボタン")]
        [SerializeField]
        private ButtonBase m_btnRanking;

        [Header("報酬リスト")]
        [SerializeField]
        private ButtonBase m_btnRewardList;

        [Header("遊び方")]
        [SerializeField]
        private ButtonBase m_btnHowTo;

        [Header("チェンジボタン")]
        [SerializeField]
        private ButtonBase m_btnChange;


        public void Awake(Action rankingDel_, Action rewardDel_, Action howToDel_, Action changeDel_)
        {
            // Called once from the page's Awake, so each button gets exactly one handler.
            m_btnRanking.Set(rankingDel_, true);
            m_btnRewardList.Set(rewardDel_, true);
            m_btnHowTo.Set(howToDel_, true);
            m_btnChange.Set(changeDel_, true);
        }
    }

    /// <summary>
    /// イベントボタングループ用クラス
    /// </summary>
    [Serializable]
    private class EvButtonGroup
    {
        [Header("応援所")]
        [SerializeField]
        private ButtonLabel m_evYell;

        [Header("イベントストーリー")]
        [SerializeField]
        private ButtonLabel m_evStory;

        [Header("イベント項目")]
        [SerializeField]
        private ButtonLabel m_evActing;


        /// <summary>
        /// Deadline that the acting badge counts down to.
        /// </summary>
        private DateTime m_actingTime;
        private Action m_evActingDel;
        private Action m_evPerformanceDel;
        /// <summary>
        /// m_evSetDel is what the acting button actually runs. It starts as the performance
        /// handler, and procActingTime swaps it to the acting handler once the deadline passes.
        /// </summary>
        private Action m_evSetDel;
        /// <summary>
        /// m_proc runs procActingTime each time EvButtonUpdate is called, which is once per page
        /// Update.
        /// </summary>
        private Procedure m_proc = new Procedure();
        private string performanceOccurrenceStr = string.Empty; //発生とき
        private string performanceNonOccurrenceStr = string.Empty; //不発生のとき

        /// <summary>
        /// ボタン初期化
        /// </summary>
        /// <param name="evYellDel_">応援所デリゲート</param>
        /// <param name="evStoryDel_">イベントストーリーデリゲート</param>
        /// <param name="evActingDel_">イベント項目ストーリーデリゲート</param>
        public void Awake(Action evYellDel_, Action evStoryDel_, Action evActingDel_, Action evPerformanceDel_)
        {
            m_evActingDel = evActingDel_;
            m_evSetDel = m_evPerformanceDel = evPerformanceDel_;
            m_evYell.Set(evYellDel_, true);
            m_evStory.Set(evStoryDel_, true);
            // The button is bound to actingDel rather than a fixed delegate, so its target can
            // change after wiring.
            m_evActing.Set(actingDel, true);
        }

        public void Init(EventPageVoteData eventPageVoteData_)
        {
            m_evYell.EvEndCheck(true,true, eventPageVoteData_.EventEndFlag);
            m_evStory.EvEndCheck(false,true, eventPageVoteData_.EventEndFlag);
            m_evActing.EvEndCheck(false,true, eventPageVoteData_.EventEndFlag);
            // The badge format strings are loaded before setActingTime starts the countdown that
            // uses them.
            performanceOccurrenceStr = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Badge03);
            performanceNonOccurrenceStr = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Badge04);
            evYellSetLabel(eventPageVoteData_.YellPoint, eventPageVoteData_.EventEndFlag);
            evStorySetLabel(eventPageVoteData_.NextRewardData);
            setActingTime(eventPageVoteData_.PerformanceLimit);
        }

        private void evYellSetLabel(long yellPoint_, bool evEndFlag_)
        {
            string yellStr = string.Empty;
            if (!evEndFlag_)
            {
                // While the event runs, a positive yell point selects Badge05 and 0 or less
                // selects Badge06. After the end, Badge07 is used whatever the points.
                yellStr = yellPoint_ > 0
                        ? SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Badge05)
                        : SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Badge06);
            }
            else
            {
                yellStr = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Badge07);
            }
            m_evYell.Label = yellStr;
        }

        private void actingDel()
        {
            if (m_evSetDel != null) m_evSetDel();
        }

        private void evStorySetLabel(EventPageNextRewardData rewardData_)
        {
            // -1 selects Badge02. Any other value, 0 included, fills Badge01 with the episode name
            // and the point.
            if (rewardData_.NextStoryPoint == -1)
            {
                m_evStory.Label = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Badge02);
            }
            else
            {
                // Only the first line of the episode name is shown; a name without '\n' is used
                // whole.
                string episodeNameStr = SysString.GetD_StoryEvent(rewardData_.EpisodeNameId).Split(new[] { '\n' })[0];
                int point = rewardData_.NextStoryPoint;
                // The point is grouped by thousands, so 2500 becomes "2,500".
                m_evStory.Label = string.Format(SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Badge01), episodeNameStr, point.ToString("#,0"));
            }
        }

        private void setActingTime(DateTime actingTime_)
        {
            m_actingTime = actingTime_;
            // Assigning the update function is all that starts the countdown; nothing runs until
            // EvButtonUpdate.
            m_proc.FuncUpdate = procActingTime;
        }

        private void procActingTime()
        {
            DateTime nowTime = AppUser.Date;
            TimeSpan limitTimeSpan = m_actingTime - nowTime;
            // At or past the deadline, the badge shows the non-occurrence text and the button
            // switches to the acting handler.
            if (limitTimeSpan.TotalSeconds <= 0)
            {
                m_evActing.Label = performanceNonOccurrenceStr;
                m_evSetDel = m_evActingDel;
                m_proc.Func = null;
            }
            else
            {
                // Minutes are the truncated total minutes and seconds the leftover component. For
                // 1 h 2 min 5.7 s this gives 62 and 5, shown as "062:05"; over 999 minutes prints
                // more digits.
                int min = (int)limitTimeSpan.TotalMinutes;
                int sec = limitTimeSpan.Seconds;
                string limitStr = string.Format(@"{0:000}:{1:00}", min, sec);

                m_evActing.Label = string.Format(performanceOccurrenceStr, limitStr);
            }
        }

        public void EvButtonUpdate()
        {
            m_proc.Update();
        }
    }

    /// <summary>
    /// ラベルグループ用クラス
    /// </summary>
    [Serializable]
    private class LabelGroup
    {
        [Header("累計ポイント")]
        [SerializeField]
        private TotalPoint m_totalPoint;

        [Header("次の報酬")]
        [SerializeField]
        private NextRewardButton m_nextRewardPoint;

        [Header("現在の順位")]
        [SerializeField]
        private CurrentRank m_currentRanking;


        public void Init(long totalPoint_, int nextRewardPoint_, uint? currentRank_, EventPageVoteData eventPageVoteData_, bool evEndFlag_)
        {
            m_totalPoint.Init(totalPoint_, evEndFlag_);
            // The number shown comes from nextRewardPoint_, while NextRewardData decides the
            // button's colour and whether it can be clicked.
            setNextRewardPoint(nextRewardPoint_, eventPageVoteData_.NextRewardData, eventPageVoteData_, evEndFlag_);
            m_currentRanking.Init(currentRank_, evEndFlag_);
        }

        private void setNextRewardPoint(int nextRewardPoint_, EventPageNextRewardData nextRewardData_, EventPageVoteData eventPageVoteData_, bool evEndFlag_)
        {
            // Colour and collider state are set from the reward data first, then the number.
            // Values of 0 or less show "- ".
            m_nextRewardPoint.Init(nextRewardData_);
            m_nextRewardPoint.Number = nextRewardPoint_ <= 0 ? NumberHyphen : nextRewardPoint_;
            // The click opens the next-reward dialog with the data captured at this call.
            m_nextRewardPoint.Set(()=>onNextReward(nextRewardData_, eventPageVoteData_));
            m_nextRewardPoint.EvEndCheck(false,true, evEndFlag_);
        }

        private void onNextReward(EventPageNextRewardData nextRewardData_, EventPageVoteData eventPageVoteData_)
        {
            AppScene<AppSceneEventPage>.Instance.NextRewardDialogOpen(nextRewardData_, eventPageVoteData_.UnitNameStr, eventPageVoteData_.PointStr);
        }
    }

    /// <summary>
    /// アニメーショングループ用クラス
    /// </summary>
    [Serializable]
    private class AnimationGroup
    {
        [Header("Ctrl_EvImg")]
        [SerializeField]
        private AnimatorObject m_ctrlEvImg;

        [Header("Ctrl_Pos")]
        [SerializeField]
        private AnimatorObject m_ctrlPos;

        [Header("Ctrl_Main")]
        [SerializeField]
        private AnimatorObject m_ctrlMain;

        [Header("Ctrl_ChangeBtn")]
        [SerializeField]
        private AnimatorObject m_ctrlChangeBtn;

        [Header("Ctrl_BtnSet")]
        [SerializeField]
        private AnimatorObject m_ctrlBtnSet;

        [Header("Ctrl_Bg")]
        [SerializeField]
        private AnimatorObject m_ctrlBg;



        /// <summary>
        /// 全てイン
        /// </summary>
        /// <param name="finishDel_">終了デリゲート</param>
        public void AnimInAll(Action finishDel_ = null)
        {
            // Only m_ctrlBtnSet's completion is observed, so the page counts as fully shown when
            // that animation ends.
            AppUICollider.On();
            MonoSingleton<EventStaticMenu>.Instance.VoteInfoDateIn(null);
            m_ctrlEvImg.In();
            // m_ctrlPos is switched on without animation; AnimOutAll switches it off only after
            // the button set's out-animation.
            m_ctrlPos.On();
            m_ctrlMain.In();
            m_ctrlChangeBtn.In();
            m_ctrlBg.In();
            m_ctrlBtnSet.In(() => 
            {
                // The internal finish step runs before the caller's callback. So in Init the voice
                // starts after AppUICollider.Off and the first-time tutorial call.
                animInAllFinishDel();
                if (finishDel_ != null) finishDel_();
            });
        }
        private void animInAllFinishDel()
        { 
            AppUICollider.Off();
            AppScene<AppSceneEventPage>.Instance.EventPageSubTutorial.FirstTimeIn();
        }
        /// <summary>
        /// 全てアウト
        /// </summary>
        /// <param name="fnishDel_">終了デリゲート</param>
        public void AnimOutAll(Action fnishDel_ = null)
        {
            // Unlike AnimInAll, nothing in this method turns AppUICollider off again.
            AppUICollider.On();
            m_ctrlEvImg.Out();
            m_ctrlMain.Out();
            m_ctrlChangeBtn.Out();
            m_ctrlBg.Out();
            m_ctrlBtnSet.Out(() =>
            {
                m_ctrlPos.Off();
                if (fnishDel_ != null) fnishDel_();
            });
        }
        /// <summary>
        /// ページ遷移
        /// </summary>
        /// <param name="type_">遷移先ページ</param>
        /// <param name="args_">引数</param>
        public void OutToNext(AppScreen.ScreenType type_, params KeyValuePair<string, object>[] args_)
        {
            AnimOutAll(() =>
            {
                // A params call with no pairs, as in onMypege, passes an empty array, not null,
                // and so takes this branch. The else branch runs only for an explicit null.
                if (args_ != null)
                {
                    AppSceneManager.Next(type_, args_);
                }
                else
                {
                    AppSceneManager.Next(type_);
                }
            });
        }
    }




    //--------------------------------↓　メソッド　--------------------------------
    private void Awake()
    {
        // Handlers are wired once here, before Init supplies any event data.
        m_buttonGroup.Awake(onRanking, onRewardList, onHowTo, onChange);
        m_evButtonGroup.Awake(onYell, onEvStory, onEvActing, onEvPerformance);
    }

    private void Update()
    {
        // Advances the acting-badge countdown every frame.
        m_evButtonGroup.EvButtonUpdate();
    }

    public void Init(int eventId_)
    {
        EventPageVoteData eventPageVoteData = new EventPageVoteData(eventId_);
        setStaticMenu(StaticMenu.Instance, eventPageVoteData.TitleBar);
        m_labelGroup.Init(eventPageVoteData.TotalPoint, eventPageVoteData.NextRewardPoint, eventPageVoteData.CurrentRanking, eventPageVoteData, eventPageVoteData.EventEndFlag);
        // Page-level event-end handling.
        m_evEnd.EvEndCheck(true,false, eventPageVoteData.EventEndFlag);
        m_evButtonGroup.Init(eventPageVoteData);

        Comm.Core.Api.GenericObjects.Master.MEventCheerPlace.MEventCheerPlaceObject favoriteObj = SysUser.GetEventVoteFavorite(eventId_);
        // With no favourite, the skip id is null and no card is skipped.
        int? skipCardId = favoriteObj?.card_id1;

        // The vote section controls both skipping (BeforeEnd only) and whether voices play (None
        // turns them off).
        m_cardChange.Init(skipCardId, SysMaster.GetEventVoteSection(eventId_));
        // OnVoice is passed as the finish callback, so the first voice plays after the intro
        // animation.
        m_animationGroup.AnimInAll(m_cardChange.OnVoice);
    }

    /// <summary>
    /// スタティックメニューの設定
    /// </summary>
    /// <param name="staticMenu_">スタティックメニュー</param>
    /// <param name="titleBar_">titleBar</param>
    private void setStaticMenu(StaticMenu staticMenu_, EventPageVoteData.StaticMenuTitleBar titleBar_)
    {
        staticMenu_.SetTitleBarText(titleBar_.title, titleBar_.firstInfoText, titleBar_.secondInfoText, titleBar_.thirdInfoText);
        // The static menu's begin delegate plays the out-animation and calls Finish only when it
        // completes.
        staticMenu_.SetBeginDelegate(()=> m_animationGroup.AnimOutAll(staticMenu_.Finish));
        staticMenu_.SetPageTop(onMypege);

        staticMenu_.AddBack(AppScene<AppSceneEventPage>.Instance.EventId);
    }


    /// <summary>
    /// カードチェンジクリック
    /// </summary>
    private void onChange()
    {
        m_cardChange.OnChange();
    }

    /// <summary>
    /// ランキングクリック
    /// </summary>
    private void onRanking()
    {
        m_animationGroup.AnimOutAll(() =>
        {
            // The ranking scene is entered only after the out-animation finishes.
            AppSceneEventRanking.SceneNext(AppScene<AppSceneEventPage>.Instance.EventId);
        });
    }

    /// <summary>
    /// 報酬リストクリック
    /// </summary>
    private void onRewardList()
    {
        // Opens the reward list on its point tab.
        AppScene<AppSceneEventPage>.Instance.RewardListDialogOpen(UIDialogRewardListScrollMain.RewardTab.Point);
    }

    /// <summary>
    /// 遊び方クリック
    /// </summary>
    private void onHowTo()
    {
        AppScene<AppSceneEventPage>.Instance.HowToDialogOpen();
    }

    /// <summary>
    /// イベント応援クリック
    /// </summary>
    private void onYell()
    {
        m_animationGroup.AnimOutAll(() =>
        {
            AppSceneEventVoteChrSelect.SceneNext(AppScene<AppSceneEventPage>.Instance.EventId);
        });
    }

    /// <summary>
    /// ストーリークリック
    /// </summary>
    private void onEvStory()
    {
        // Boxed as object to fit the KeyValuePair<string, object> argument.
        object storyId = AppScene<AppSceneEventPage>.Instance.MEventObj.event_story_id;
        m_animationGroup.OutToNext(AppScreen.ScreenType.Story_Event_Story, new KeyValuePair<string, object>(StoryIdKey, storyId));
    }

    /// <summary>
    /// イベント項目クリック
    /// </summary>
    private void onEvActing()
    {
        int programId = AppScene<AppSceneEventPage>.Instance.MEventObj.program_id.Value;
        // The program is selected through a request first; the page changes only when the status
        // is OK.
        SysRequestActing.SelectProgram(programId, (Comm.Api.enStatusCode statusCode) =>
        {
            if (statusCode != Comm.Api.enStatusCode.OK)
            {
                // On any error, a network-error dialog opens and the page stays.
                DialogNetworkError.OpenTop(statusCode);
                return;
            }

            if (StaticMenu.Instance != null)
            {
                // The footer badge is refreshed only when a static menu instance exists.
                StaticMenu.Instance.FooterBadgeCheckActing();
            }
            object programIdObj = programId;
            m_animationGroup.OutToNext(AppScreen.ScreenType.Acting_Event, new KeyValuePair<string, object>(ProgramIdKey, programIdObj));
        });
    }
    private void onEvPerformance()
    {
        Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject mEvent = AppScene<AppSceneEventPage>.Instance.MEventObj;
        int performanceId = SysUser.Get_currentOpen_id(mEvent.program_id.Value);
        // 上映開始されていない
        if (performanceId == 0)
        {
            onEvActing();
            return;
        }
        Comm.Core.Api.GenericObjects.Master.MProgramPerformance.MProgramPerformanceObject mProEvent = SysMaster.GetProgramPerformanceObject(mEvent.program_id.Value, performanceId);
        App.Assert(mProEvent != null, "mPerformance is Null");
        object programId = mProEvent.program_id;
        object currentPerformanceId = mProEvent.performance_id;
        // The digest screen receives both the program and performance ids from the performance
        // master entry.
        m_animationGroup.OutToNext(AppScreen.ScreenType.Acting_Digest_Top, new KeyValuePair<string, object>(ProgramIdKey, programId),new KeyValuePair<string, object>(PerformanceIdKey, currentPerformanceId));
    }

    /// <summary>
    /// マイページクリック
    /// </summary>
    private void onMypege()
    {
        // Returns to My Page after the out-animation.
        m_animationGroup.OutToNext(AppScreen.ScreenType.Mypage_Top);
    }
}
