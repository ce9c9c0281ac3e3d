/*
 * Builds the camp event page from an EventPageCampData snapshot and keeps it ticking. Awake wires
 * the button callbacks into the nested serializable groups, so it must run before Init. Init then
 * fills the background, title bar, labels, buttons and reward card from that data, and plays the
 * in-animation. Update forwards each frame to the acting-button countdown. Every navigation
 * handler plays the out-animation first and changes screen only in its completion callback. Event
 * id and master event data are read from the AppSceneEventPageCamp singleton rather than stored
 * here.
 */
using System;
using System.Collections.Generic;
using Comm.Api;
using Comm.Core.Api.GenericObjects.Master.MEvent;
using UnityEngine;

/// <summary>
/// イベント(合宿)メイン制御クラス
/// </summary>
public class EventPageCampMain : EventPageCommon
{
    // 背景ファイルパス
    public const string BgPath = "Img/EventBg01/EventBg01_{0:000}.png";

    // 番号なし
    private const int NumberHyphen = -1;

    // イベントストーリー用のKey
    private const string StoryIdKey = "storyId";
    // 演目連結用の演目ID
    private const string ProgramIdKey = "program_id";
    // 演目連結用の公演ID
    private const string PerformanceIdKey = "performance_id";

    #region シリアライズ変数

    [Header("アニメーショングループ")]
    [SerializeField] private AnimationGroup m_animationGroup;

    [Header("背景")]
    [SerializeField] private BackGround m_backGround;

    [Header("ラベルグループ")]
    [SerializeField] private LabelGroup m_labelGroup;

    [Header("メインボタングループ")]
    [SerializeField] private MainButtonGroup m_mainButtonGoroup;

    [Header("イベント開催中オブジェクト")]
    [SerializeField] private GameObject m_ctrlMode01;

    [Header("イベント終了オブジェクト")]
    [SerializeField] private GameObject m_ctrlMode02;

    [Header("合宿報酬カードオブジェクト")]
    [SerializeField] private CampRewardCard m_campRewardCard;

    #endregion シリアライズ変数

    #region ラベルグループ

    /// <summary>
    /// ラベルグループ
    /// </summary>
    [Serializable]
    private class LabelGroup
    {
        #region シリアライズ変数

        [Header("累計Ptラベル")]
        [SerializeField] private LabelBase m_ctrlPoint;

        [Header("次の報酬までラベル")]
        [SerializeField] private LabelBase m_ctrlNext;

        [Header("現在の順位")]
        [SerializeField] private CurrentRankingLabel m_currentRanking;

        [Header("期間")]
        [SerializeField] private LabelBase m_info;

        #endregion シリアライズ変数

        #region publicメソッド

        /// <summary>
        /// Copies totals, ranking and deadline into labels. A value of zero or less is shown as "-
        /// " plus the unit rather than a number. "#,0" adds group separators, so 12345 becomes
        /// "12,345" under a comma-separator culture. The deadline is formatted "M/d H:mm" and
        /// inserted into the Ev_InfoSet05 template.
        /// </summary>
        public void Init(EventPageCampData eventPageCampData_)
        {
            m_ctrlPoint.Label = (eventPageCampData_.TotlaPt <= 0 ? "- " : eventPageCampData_.TotlaPt.ToString("#,0")) + eventPageCampData_.UnitNameStr;
            m_ctrlNext.Label = (eventPageCampData_.NextRewardPt <= 0 ? "- " : eventPageCampData_.NextRewardPt.ToString("#,0")) + eventPageCampData_.UnitNameStr;
            m_currentRanking.Set(eventPageCampData_.CurrentRanking, eventPageCampData_.EventEndFlag);
            string infoStr = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_InfoSet05);
            this.m_info.Label = string.Format(infoStr, eventPageCampData_.EventLimit.ToString("M/d H:mm"));
        }
        #endregion publicメソッド
    }

    /// <summary>
    /// 現在の順位
    /// </summary>
    [Serializable]
    private class CurrentRankingLabel
    {
        #region シリアライズ変数

        [Header("現在の順位")]
        [SerializeField] private LabelBase m_currentRankingText;
        [Header("現在の順位タイトル")]
        [SerializeField] private LabelBase m_currentRankingTitle;

        #endregion シリアライズ変数

        #region publicメソッド

        /// <summary>
        /// A ranking of zero or less prints "- " before the rank unit. The title switches to the
        /// final-ranking string once the event has ended.
        /// </summary>
        public void Set(int currentRanking_, bool evEndFlag_)
        {
            m_currentRankingText.Label = (0 >= currentRanking_ ? "- " : currentRanking_.ToString("#,0")) + SysString.GetCommon(FixedStringAppStringCmn.ID.UnitRanking);
            m_currentRankingTitle.Label = evEndFlag_ ? SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_FinalRanking) : SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_CurrentRanking);
        }
        #endregion publicメソッド
    }

    #endregion ラベルグループ

    #region イベント(合宿)メインボタングループ

    /// <summary>
    /// イベント(合宿)メインボタングループ
    /// </summary>
    [Serializable]
    private class MainButtonGroup
    {
        #region シリアライズ変数

        [Header("標準ボタングループ")]
        [SerializeField] private ButtonGroup m_buttonGroup;

        [Header("イベントボタングループ")]
        [SerializeField] private EvButtonGroup m_evButtonGroup;

        #endregion シリアライズ変数

        #region プロパティ

        /// <summary>
        /// Exposes the inner group's tick method as a delegate, so callers can invoke the countdown
        /// without reaching EvButtonGroup.
        /// </summary>
        public Action EvButtonUpdate { get { return m_evButtonGroup.EvButtonUpdate; } }

        #endregion プロパティ

        #region publicメソッド

        /// <summary>
        /// Ranking goes to the standard group. Story, acting and performance callbacks go to the
        /// event group, which decides at run time which of the last two the acting button fires.
        /// </summary>
        public void Awake(Action rankingDel_, Action evStoryDel_, Action evActingDel_, Action evPerformanceDel_)
        {
            m_buttonGroup.Awake(rankingDel_);
            m_evButtonGroup.Awake(evStoryDel_, evActingDel_, evPerformanceDel_);
        }

        public void Init(EventPageCampData eventPageCampData_)
        {
            m_buttonGroup.Init(eventPageCampData_);
            // PerformanceLimit becomes the target time of the acting-button countdown.
            m_evButtonGroup.Init(eventPageCampData_, eventPageCampData_.PerformanceLimit);
        }

        public void Update()
        {
            m_evButtonGroup.EvButtonUpdate();
        }

        #endregion publicメソッド
    }

    /// <summary>
    /// 標準ボタングループ
    /// </summary>
    [Serializable]
    private class ButtonGroup
    {
        #region シリアライズ変数

        [Header("ランキングボタン")]
        [SerializeField] private ButtonBase m_btnRanking;

        [Header("報酬リスト")]
        [SerializeField] private ButtonBase m_btnRewardList;

        [Header("遊び方")]
        [SerializeField] private ButtonBase m_btnHowTo;

        [Header("確認ダイアログ（報酬）")]
        [SerializeField] private ButtonBase m_btnConfirm;

        #endregion シリアライズ変数

        #region メンバー変数

        /// <summary>
        /// Filled by Init and read by onNextReward, so Init must have run before the confirm button
        /// can be handled.
        /// </summary>
        private EventPageCampNextRewardData m_nextRewardData;

        #endregion メンバー変数

        #region publicメソッド

        public void Awake(Action rankingDel_)
        {
            m_btnRanking.Set(rankingDel_);
            m_btnRewardList.Set(onRewardList);
            m_btnHowTo.Set(onHowTo);
            m_btnConfirm.Set(onNextReward);
        }

        public void Init(EventPageCampData eventPageCampData_)
        {
            m_nextRewardData = eventPageCampData_.NextRewardData;
        }

        #endregion publicメソッド

        #region privateメソッド

        /// <summary>
        /// 確認ダイアログ（報酬）
        /// </summary>
        private void onNextReward()
        {
            string title = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Dialog_Title01);

            // キャンペーンが終了していたら
            if (m_nextRewardData.NextRewardPoint <= 0)
            {
                // A NextRewardPoint of zero or less means no reward threshold lies above the
                // player's points. The dialog then shows the event's maximum point and the loop
                // interval, each followed by the pt unit. A null LoopIntervalPoint is shown as 0.
                string strFormat = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Dialog_Blank02);
                string ptUnitText = SysString.GetCommon(FixedStringAppStringCmn.ID.UnitPt);
                int loopIntervalPoint = 0;
                if (null != m_nextRewardData.LoopIntervalPoint)
                {
                    loopIntervalPoint = (int)m_nextRewardData.LoopIntervalPoint;
                }
                string message = string.Format(strFormat, m_nextRewardData.EventMaxPoint.ToString("#,0"), ptUnitText, loopIntervalPoint.ToString("#,0"), ptUnitText);

                AppScene<AppSceneEventPageCamp>.Instance.NextRewardDialogOpenCommon(message, title);
            }
            else
            {
                // キャンペーン進行中
                string strFormat = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Dialog_Text01);
                // While a reward is still ahead, the dialog shows the remaining points and also
                // receives that reward's item info for display.
                string message = string.Format(strFormat, m_nextRewardData.NextRewardPoint.ToString("#,0"));

                AppScene<AppSceneEventPageCamp>.Instance.NextRewardDialogOpenCommon(message, title, m_nextRewardData.ItemEventInfoObject);
            }
        }

        /// <summary>
        /// 報酬リスト
        /// </summary>
        private void onRewardList()
        {
            AppScene<AppSceneEventPageCamp>.Instance.RewardListDialogOpen();
        }

        /// <summary>
        /// 遊び方
        /// </summary>
        private void onHowTo()
        {
            AppScene<AppSceneEventPageCamp>.Instance.HowToDialogOpen();
        }

        #endregion privateメソッド
    }

    /// <summary>
    /// イベントボタングループ
    /// </summary>
    [Serializable]
    private class EvButtonGroup
    {
        #region シリアライズ変数

        [Header("イベントストーリー")]
        [SerializeField] private ButtonLabel m_evStory;

        [Header("イベント項目")]
        [SerializeField] private ButtonLabel m_evActing;

        #endregion シリアライズ変数

        #region メンバー変数

        private DateTime m_actingTime;
        private Action m_evActingDel;
        private Action m_evPerformanceDel;
        /// <summary>
        /// m_evSetDel is what the acting button actually invokes. It starts as the performance
        /// callback and is swapped to the acting callback when the countdown reaches zero.
        /// </summary>
        private Action m_evSetDel;

        /// <summary>
        /// Its FuncUpdate is pointed at procActingTime by setActingTime, and EvButtonUpdate ticks
        /// it once per frame.
        /// </summary>
        private Procedure m_proc = new Procedure();

        private string performanceOccurrenceStr = string.Empty;
        private string performanceNonOccurrenceStr = string.Empty;

        #endregion メンバー変数

        #region publicメソッド

        public void Awake(Action evStoryDel_, Action evActingDel_, Action evPerformanceDel_)
        {
            m_evActingDel = evActingDel_;
            // Until the countdown expires, pressing the acting button routes to the performance
            // handler.
            m_evSetDel = m_evPerformanceDel = evPerformanceDel_;

            m_evStory.Set(evStoryDel_);
            m_evActing.Set(actingDel);
        }

        public void Init(EventPageCampData eventPageCampData_, DateTime actingTime_)
        {
            // Both buttons receive the event-end flag so they can switch to their ended
            // appearance.
            m_evStory.EvEndCheck(false, true, eventPageCampData_.EventEndFlag);
            m_evActing.EvEndCheck(false, true, eventPageCampData_.EventEndFlag);
            this.performanceOccurrenceStr = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Badge03);
            this.performanceNonOccurrenceStr = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Badge04);
            // The story button label is built from the next-story data, using the pt unit.
            evStorySetLabel(eventPageCampData_.NextRewardData, SysString.GetCommon(FixedStringAppStringCmn.ID.UnitPt));
            // Must come after the badge strings are loaded, because procActingTime formats its
            // label from them.
            setActingTime(actingTime_);
        }

        public void EvButtonUpdate()
        {
            m_proc.Update();
        }
        #endregion publicメソッド

        #region privateメソッド

        /// <summary>
        /// Calls whichever delegate is current, so the same button changes target without being
        /// re-registered.
        /// </summary>
        private void actingDel()
        {
            if (null != m_evSetDel)
            {
                m_evSetDel();
            }
        }

        private void evStorySetLabel(EventPageCampNextRewardData rewardData_, string unit_)
        {
            // The -1 sentinel means no story threshold remains, so a fixed badge replaces the
            // "name, points, unit" text.
            if (rewardData_.NextStoryPoint == NumberHyphen)
            {
                // 合宿終了状態
                m_evStory.Label = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Badge02);
            }
            else
            {
                // Only the text before the first newline of the story name is used as the title.
                string[] storyNameText = SysString.GetD_StoryEvent(rewardData_.EpisodeNameId).Split('\n');
                string strFormat = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Badge01_01);
                string name = storyNameText[0];
                int epPoint = rewardData_.NextStoryPoint;
                m_evStory.Label = string.Format(strFormat, name, epPoint.ToString("#,0"), unit_);
            }
        }

        private void setActingTime(DateTime actingTime_)
        {
            this.m_actingTime = actingTime_;
            m_proc.FuncUpdate = this.procActingTime;
        }

        /// <summary>
        /// Runs on each tick and compares the stored deadline with AppUser.Date. Once the deadline
        /// has passed, it shows the non-occurrence badge, retargets the button to the acting
        /// callback and clears m_proc.Func. Before that, it writes the remaining time into the
        /// occurrence template.
        /// </summary>
        private void procActingTime()
        {
            DateTime nowDateTime = AppUser.Date;
            TimeSpan span = m_actingTime - nowDateTime;

            if (span.TotalSeconds <= 0)
            {
                m_evActing.Label = this.performanceNonOccurrenceStr;
                m_evSetDel = m_evActingDel;
                m_proc.Func = null;
            }
            else
            {
                // Minutes come from truncated TotalMinutes, so they are not capped at 59. A span
                // of 1h05m07s gives 65 and 7, formatted "065:07".
                int spanMinute = (int)span.TotalMinutes;
                int spanSecond = span.Seconds;
                string minute = string.Format("{0:000}:{1:00}", spanMinute, spanSecond);
                m_evActing.Label = string.Format(this.performanceOccurrenceStr, minute);
            }
        }
        #endregion privateメソッド
    }

    #endregion イベント(合宿)メインボタングループ

    #region キャンペーン報酬カードグループ

    /// <summary>
    /// イベントストーリー報酬カードグループ
    /// </summary>
    [Serializable]
    private class CampRewardCard
    {
        #region シリアライズ変数

        [Header("カードアイコン")]
        [SerializeField] private SetCardIcon m_setCardIcon;

        [Header("ステータス")]
        [SerializeField] private SetStatus m_setStatus;

        [Header("確認ボタン")]
        [SerializeField] private ButtonBase m_btnConfirm;

        #endregion シリアライズ変数

        #region メンバー変数

        /// <summary>
        /// Created lazily on the first press and reused on later presses.
        /// </summary>
        private UIDialogRewardStatus m_uiDialogRewardStatus = null;

        #endregion メンバー変数

        #region publicメソッド

        public void Awake()
        {
            m_btnConfirm.Set(onCampRewardCard);
        }

        public void Init(EventPageCampData.CampRewardCardData campRewardCardData_, bool eventEndFlag_)
        {
            // The icon's join state depends on whether the reward card was obtained and whether
            // the event has ended.
            m_setCardIcon.Init(campRewardCardData_.CardId, campRewardCardData_.IsGetRewardCard, eventEndFlag_);
            m_setStatus.Init(campRewardCardData_, eventEndFlag_);
        }
        #endregion publicメソッド

        #region privateメソッド

        /// <summary>
        /// カードの確認ボタン
        /// </summary>
        private void onCampRewardCard()
        {
            if (null == m_uiDialogRewardStatus)
            {
                m_uiDialogRewardStatus = UIDialogManagerEvent.CreateDialogRewardStatus(App.UI.Front, "EventPageCamp");
            }

            m_uiDialogRewardStatus.In(AppScene<AppSceneEventPageCamp>.Instance.EventId);
        }
        #endregion privateメソッド
    }

    /// <summary>
    /// カードアイコン
    /// </summary>
    [Serializable]
    private class SetCardIcon
    {
        #region シリアライズ変数

        [Header("リンクアイコン")]
        [SerializeField] private GameObject m_linkIcon;

        #endregion シリアライズ変数

        #region publicメソッド

        /// <summary>
        /// Looks up the card's master data, instantiates the CardIcon prefab under m_linkIcon on
        /// each call, then binds texture, rarity and join state.
        /// </summary>
        public void Init(int cardId_, bool isEnrollmentFixed_, bool eventEndFlag_)
        {
            var masterCardObj = SysMaster.GetCardObject(cardId_);
            GameObject obj = AppUIManager.CreateInstance("Prefab/UI/CardIcon/CardIcon.prefab", m_linkIcon, "EventPageCamp");
            UICardIcon uiCardIcon = obj.GetComponent<UICardIcon>();

            objCardIconBind(uiCardIcon, masterCardObj, cardId_, isEnrollmentFixed_, eventEndFlag_);
        }
        #endregion publicメソッド

        #region privateメソッド

        private void objCardIconBind(UICardIcon uiCardIcon, Comm.Core.Api.GenericObjects.Master.MCard.MCardObject masterCardObj,
            int cardId_, bool isEnrollmentFixed_, bool eventEndFlag_)
        {
            uiCardIcon.SetTexture(cardId_, false, "EventPageCamp");
            uiCardIcon.SetRarity((Sys.Rarity)masterCardObj.rarity, masterCardObj.bloom);
            uiCardIcon.EnableRarity(true);
            // The four branches cover every combination of the two flags, so the initial Joined
            // value is overwritten in each case.
            UICardIcon.JoinType type = UICardIcon.JoinType.Joined;

            if (true == isEnrollmentFixed_ && false == eventEndFlag_)
            {
                type = UICardIcon.JoinType.Joined;
            }
            else if (true == isEnrollmentFixed_ && true == eventEndFlag_)
            {
                type = UICardIcon.JoinType.EventEnd_Joined;
            }
            else if (false == isEnrollmentFixed_ && false == eventEndFlag_)
            {
                type = UICardIcon.JoinType.NotJoin;
            }
            else if (false == isEnrollmentFixed_ && true == eventEndFlag_)
            {
                type = UICardIcon.JoinType.EventEnd_NotJoin;
            }

            uiCardIcon.SetJoin(type);
            uiCardIcon.EnableJoin(true);
            uiCardIcon.EnableFilter(!isEnrollmentFixed_ && eventEndFlag_);  //獲得したが、参加していない場合に「参加してないことを伝える枠」を付ける
        }
        #endregion privateメソッド
    }

    /// <summary>
    /// ステータス
    /// </summary>
    [Serializable]
    private class SetStatus
    {
        #region シリアライズ変数

        [Header("カードレベル")]
        [SerializeField] private UILabel m_levelNum;

        [Header("カードゲージ")]
        [SerializeField] private UISprite m_cardLevelExpGauge;

        [Header("特訓")]
        [SerializeField] private UILabel m_trainingNum;

        [Header("特訓ゲージ")]
        [SerializeField] private CommonCardGauges m_ctrlGauge;

        [Header("主演スキル")]
        [SerializeField] private UILabel m_skillNum;

        [Header("注意書き")]
        [SerializeField] private UILabel m_caution;

        [Header("イベント終了時文言")]
        [SerializeField] private UILabel m_evEndLabel;

        #endregion シリアライズ変数

        #region publicメソッド

        public void Init(EventPageCampData.CampRewardCardData campRewardCardData_, bool eventEndFlag_)
        {
            // After the event ends only the end-of-event text is set. The level, training and
            // skill fields are filled only while the event is open.
            if (true == eventEndFlag_)
            {
                evnetClose(campRewardCardData_);
            }
            else
            {
                eventOpen(campRewardCardData_);
            }
        }
        #endregion publicメソッド

        #region privateメソッド

        private void eventOpen(EventPageCampData.CampRewardCardData campRewardCardData_)
        {
            // Level and training are shown as "current/max", for example "35/60". The gauges take
            // their fill values from the card data.
            m_levelNum.text = campRewardCardData_.CurrentCardLevel + "/" + campRewardCardData_.MaxCardLevel;
            m_cardLevelExpGauge.fillAmount = campRewardCardData_.CardLevelGage;
            m_trainingNum.text = campRewardCardData_.CurrentSpecialTraining + "/" + campRewardCardData_.MaxSpecialTraining;
            m_ctrlGauge.SetTraining(campRewardCardData_.CurrentSpecialTraining, campRewardCardData_.SpecialTrainingGage);
            m_skillNum.text = SysString.GetCommon(FixedStringAppStringCmn.ID.Level) + campRewardCardData_.CurrentStarLevel;

            // The caution text differs depending on whether the reward card has been obtained.
            if (true == campRewardCardData_.IsGetRewardCard)
            {
                // 獲得
                m_caution.text = SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Dialog_Result_Text05);
            }
            else
            {
                // 未獲得
                m_caution.text = SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Dialog_Result_Text04);
            }
        }

        private void evnetClose(EventPageCampData.CampRewardCardData campRewardCardData_)
        {
            string text = string.Empty;

            // Picks the closing message by whether the reward card was obtained.
            if (true == campRewardCardData_.IsGetRewardCard)
            {
                // 獲得
                text = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_JoinedText03);
            }
            else
            {
                // 未獲得
                text = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_JoinedText04);
            }

            this.m_evEndLabel.text = text;
        }
        #endregion privateメソッド
    }

    #endregion キャンペーン報酬カードグループ

    #region AnimationGroup

    /// <summary>
    /// アニメーショングループ
    /// </summary>
    [Serializable]
    private class AnimationGroup
    {
        #region シリアライズ変数

        [Header("Ctrl_EvImg")]
        [SerializeField]
        private AnimatorObject m_ctrlEvImg;

        [Header("Ctrl_Main")]
        [SerializeField]
        private AnimatorObject m_ctrlMain;

        [Header("Ctrl_Info")]
        [SerializeField]
        private AnimatorObject m_ctrlInfo;

        #endregion シリアライズ変数

        #region publicメソッド

        /// <summary>
        /// 全体のDisplay_In
        /// </summary>
        /// <param name="finishDel_">最後アニメーション終了時デリゲーをセット</param>
        public void AllAnimIn(Action finishDel_ = null)
        {
            // Input is blocked while the three parts animate together. Only m_ctrlInfo's
            // completion is awaited: it runs the caller's delegate, unblocks input, and then lets
            // the sub-tutorial decide whether to play.
            AppUICollider.On();

            m_ctrlEvImg.In();
            m_ctrlMain.In();
            m_ctrlInfo.In(
                () =>
                {
                    if (null != finishDel_)
                    {
                        finishDel_();
                    }
                    AppUICollider.Off();

                    AppScene<AppSceneEventPageCamp>.Instance.EventPageCampSubTutorial.FirstTimeIn();
                });
        }

        /// <summary>
        /// 全体のDisplay_Out
        /// </summary>
        /// <param name="finishDel_">最後アニメーション終了時デリゲーをセット</param>
        public void AllAnimOut(Action finishDel_ = null)
        {
            // Mirrors AllAnimIn. Input stays blocked until m_ctrlInfo finishes, and only then does
            // the caller's delegate run.
            AppUICollider.On();

            m_ctrlEvImg.Out();
            m_ctrlMain.Out();
            m_ctrlInfo.Out(
                () =>
                {
                    if (null != finishDel_)
                    {
                        finishDel_();
                    }
                    AppUICollider.Off();
                });
        }

        /// <summary>
        /// Out再生してから次へ
        /// </summary>
        /// <param name="type_"></param>
        /// <param name="args_"></param>
        public void OutToNext(AppScreen.ScreenType type_, params KeyValuePair<string, object>[] args_)
        {
            // A params array is passed as an empty array, not null, when no pairs are given. So
            // onMypege's call takes the first branch with zero arguments.
            AllAnimOut(() =>
            {
                if (null != args_)
                {
                    AppSceneManager.Next(type_, args_);
                }
                else
                {
                    AppSceneManager.Next(type_);
                }
            });
        }

        #endregion publicメソッド
    }

    #endregion AnimationGroup

    #region publicメソッド

    /// <summary>
    /// Registers the callbacks before Init so that the buttons and the reward card are live once
    /// data is loaded.
    /// </summary>
    public void Awake()
    {
        m_mainButtonGoroup.Awake(new Action(onRanking), new Action(onEvStory), new Action(onEvActing), new Action(onEvPerformance));
        m_campRewardCard.Awake();
    }

    public void Init(int eventId_)
    {
        // All page values come from this one snapshot, built for the given event id.
        EventPageCampData eventPageCampData = new EventPageCampData(eventId_);

        this.m_backGround.SetImage(string.Format(BgPath, eventPageCampData.ResourceNo), "EventPageCamp");
        setStaticMenu(MonoSingleton<StaticMenu>.Instance, eventPageCampData.TitleBar);
        this.m_mainButtonGoroup.Init(eventPageCampData);
        this.m_labelGroup.Init(eventPageCampData);

        // Exactly one of the two mode objects is active: m_ctrlMode01 while the event runs,
        // m_ctrlMode02 after it ends.
        this.m_ctrlMode01.SetActive(false == eventPageCampData.EventEndFlag);
        this.m_ctrlMode02.SetActive(true == eventPageCampData.EventEndFlag);

        m_campRewardCard.Init(eventPageCampData.CardData, eventPageCampData.EventEndFlag);
        // Runs last so that the animation starts with every label and button already filled.
        this.m_animationGroup.AllAnimIn();
    }

    public void Update()
    {
        this.m_mainButtonGoroup.Update();
    }

    #endregion publicメソッド

    #region privateメソッド

    /// <summary>
    /// Sets the title-bar texts. The menu's begin delegate plays the page's out-animation and hands
    /// staticMenu_.Finish as its completion, so the menu continues only after the page has animated
    /// away. Page-top leads to my page, and back is keyed by the current event id.
    /// </summary>
    public void setStaticMenu(StaticMenu staticMenu_, EventPageCampData.StaticMenuTitleBar titleBar_)
    {
        staticMenu_.SetTitleBarText(titleBar_.Title, titleBar_.FirstInfoText, titleBar_.SecondInfoText, titleBar_.ThirdInfoText);
        staticMenu_.SetBeginDelegate(delegate ()
        {
            this.m_animationGroup.AllAnimOut(staticMenu_.Finish);
        });
        staticMenu_.SetPageTop(onMypege);
        staticMenu_.AddBack(AppScene<AppSceneEventPageCamp>.Instance.EventId);
    }

    /// <summary>
    /// The ranking scene is entered only after the out-animation completes.
    /// </summary>
    private void onRanking()
    {
        this.m_animationGroup.AllAnimOut(
            () =>
            {
                AppSceneEventRanking.SceneNext(AppScene<AppSceneEventPageCamp>.Instance.EventId);
            }
        );
    }

    private void onEvStory()
    {
        // The story id comes from the master event object and is passed under StoryIdKey.
        var storyId = AppScene<AppSceneEventPageCamp>.Instance.MEventObj.event_story_id;
        this.m_animationGroup.OutToNext(AppScreen.ScreenType.Story_Event_Story, new KeyValuePair<string, object>(StoryIdKey, storyId));
    }

    private void onEvActing()
    {
        MEventObject eventPerformanceObj = AppScene<AppSceneEventPageCamp>.Instance.MEventObj;

        int programId = (int)eventPerformanceObj.program_id;

        // The program is selected by request before leaving. A non-OK status opens the network
        // error dialog and keeps the player on this page. On success the footer acting badge is
        // rechecked, then the page animates out to the acting screen with the program id.
        SysRequestActing.SelectProgram(programId, (Comm.Api.enStatusCode statusCode) =>
        {
            if (statusCode != enStatusCode.OK)
            {
                DialogNetworkError.OpenTop(statusCode);
                return;
            }
            //　フッターのバッヂチェックを行う
            if (MonoSingleton<StaticMenu>.Instance != null)
            {
                MonoSingleton<StaticMenu>.Instance.FooterBadgeCheckActing();
            }

            object param_acting = programId;
            m_animationGroup.OutToNext(AppScreen.ScreenType.Acting_Event, new KeyValuePair<string, object>(ProgramIdKey, param_acting));
        });
    }

    private void onEvPerformance()
    {
        MEventObject eventPerformanceObj = AppScene<AppSceneEventPageCamp>.Instance.MEventObj;
        // An open id of 0 means no performance is open for the event's program, so the call falls
        // back to the acting flow.
        int openId = SysUser.Get_currentOpen_id((int)eventPerformanceObj.program_id);

        if (openId == 0)
        {
            // プログラムIDがない時は演目表画面へ遷移
            onEvActing();
            return;
        }

        var mPerformance = SysMaster.GetProgramPerformanceObject((int)eventPerformanceObj.program_id, openId);
        // The digest screen receives both the program id and the performance id taken from this
        // master record.
        App.Assert(null != mPerformance, "mPerformance is Null");

        object param_programId = mPerformance.program_id;
        object param_performanceId = mPerformance.performance_id;
        this.m_animationGroup.OutToNext(AppScreen.ScreenType.Acting_Digest_Top,
            new KeyValuePair<string, object>(ProgramIdKey, param_programId),    //演目ID
            new KeyValuePair<string, object>(PerformanceIdKey, param_performanceId)    //公演ID
            );
    }

    /// <summary>
    /// マイページ―へ
    /// </summary>
    private void onMypege()
    {
        // Called with no pairs, so OutToNext passes an empty argument array.
        this.m_animationGroup.OutToNext(AppScreen.ScreenType.Mypage_Top);
    }

    #endregion privateメソッド
}
