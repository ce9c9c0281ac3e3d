/*
 * Drives the screen after an outing run. OnInit prepares the animation helper, the link skill
 * panel, the result title and the gauge timing, then queues the post-result steps and picks the
 * next scene. OnStart then plays link skills, the spot animation with its gauge, the clear or
 * failure result, an optional conversation, and the queued dialogs in order. Shared state lives in
 * the InnerOutingMainManager passed to OnInit, and its point totals decide clear or failure
 * throughout, so OnInit must finish before OnStart. The State queue is consumed one entry per
 * next() call, with each step given next as its completion callback.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using PrideRia;
public class OutingMainManager : MonoBehaviour
{
    // 内部
    public class InnerOutingMainManager
    {
        public GameObject m_outingSequence = null;
        public int m_programId = 0;
        public int? m_eventPointNameId = null;
        public int? m_unitNameId = null;
        public string m_imgBgpath = null;
        public Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject m_eventReward = null;
        public DigestData.GuestInfo m_guestInfo = null;

        public bool m_tippingFlag = false;  // 因为Spot获得Chance，是否显示TIPING



        public AppCueSheet m_appCueSheetSe = null;
        public AppCueSheet m_appCueSheet = null;
        public string m_appCueName = null;
        public float m_appCueSheetVolume = 0.0f;

        public Sys.OutingSpot? spot = null;
        /// <summary>
        /// Both range values are subtracted from AppSceneOutingMain.spotLength in gaugeCalc, and
        /// startMask_OutRnage divided by 30 also becomes startTime.
        /// </summary>
        public int startMask_OutRnage = 0;
        public int resultBg_InRange = 0;
        /// <summary>
        /// Used only to divide clearPoint in OnInit; gaugeCalc sets a cleared run's gaugeCount to
        /// the literal 5 whatever this holds.
        /// </summary>
        public int maxGaugeCount = 5;
        public Int64 clearPoint = 0;
        public Int64 totalPoint = 0;
        public bool isAddACTLevel = false;
        public bool isNewSpot = false;

        public bool IsClear
        {
            get
            {
                // Clear once totalPoint reaches clearPoint: with clearPoint 1000, a totalPoint of
                // 1000 is a clear and 999 is not.
                return (clearPoint <= totalPoint);
            }
        }

        /// <summary>
        /// These three are filled by OnInit and gaugeCalc, then handed to CtrlMain.GaugeStart in
        /// fluxAnimSpot.
        /// </summary>
        public int gaugeCount = 0;
        public float startTime = 0f;
        public float perGaugeTime = 0f;
    }

    // 状態
    private enum NextSceneType
    {
        /// <summary>
        /// Destination chosen by nextSceneDecision and acted on by nextScreen.
        /// </summary>
        None,
        OutingMap,
        DigestUnitSel,
        LessonMain,
    }

    // 状態
    public enum State
    {
        /// <summary>
        /// Entries of the post-result queue built by resultFrow and consumed by next; the Wait
        /// entries pause for 0.2, 0.5 or 1.0 seconds before advancing.
        /// </summary>
        ItemOver,
        EventPoint,
        EventReward,
        NewSpot,
        FirstClear,
        LvUpperLimit,
        FriendDialog,
        EventEmergencyBelt,

        EndTouchScreen,

        Wait02,
        Wait05,
        Wait1,
    }

    /// <summary>
    /// Added to this GameObject in OnInit; it plays the spot, result and conversation animations.
    /// </summary>
    private OutingMainFlux m_outingMainFlux;
    private OutingCtrlManager m_outingCtrlManager;

    /// <summary>
    /// Read from the AppSceneOutingMain instance on every access instead of being cached.
    /// </summary>
    DigestData.Info DigestDataInfo
    {
        get
        {
            return AppScene<AppSceneOutingMain>.Instance.digestDataInfo;
        }
    }
    DigestData.GuestInfo DigestDataGuestInfo
    {
        get
        {
            return AppScene<AppSceneOutingMain>.Instance.digestDataGuestInfo;
        }
    }

    /// <summary>
    /// Index into the event reward array shown by eventPtRewardDialog; it only grows, by one per
    /// closed reward dialog.
    /// </summary>
    private int m_eventPtRewardIndex = 0;
    private UIDialogEventPtReward m_eventRewardDialog = null;
    private UIDialogEventPtReward m_eventRewardCardDialog = null;
    private UIDialog m_firstClearDialog = null;
    private UIDialog m_friendRequestEndDialog = null;
    private FriendDialogConfirm m_dialogConfirm = null;
    private UIDialogSimple m_errorDialog = null;
    private UIDialogSimple m_dialogLvUpperLimit = null;
    private UIDialogSimple m_dialogNewSpot = null;

    #region OutingResult
    /// <summary>
    /// Set by fluxAnimResult once the clear or failure animation ends; result() polls it every
    /// frame.
    /// </summary>
    private bool isResultEnd = false;
    #endregion OutingResult

    private InnerOutingMainManager m_innerOutingMainManager = null;

    /// <summary>
    /// Set only when next() runs with an empty queue; openDialog polls it.
    /// </summary>
    private bool isDialogEnd = false;

    private static Action<Comm.Api.enStatusCode> dmt = null;
    /// <summary>
    /// Queue of steps: next dispatches index 0 and then removes it.
    /// </summary>
    private List<State> m_nextStates = null;
    /// <summary>
    /// Default value; resultFrow calls nextSceneDecision during OnInit, which recomputes it.
    /// </summary>
    private NextSceneType m_nextSceneType = NextSceneType.OutingMap;

    #region Init
    public IEnumerator OnInit(OutingCtrlManager ctrlMain_, InnerOutingMainManager innerOutingMainManager_, OutingCtrlLinkSkillPanel.InnerOutingLinkSkill[] innerEtudeLinkSkillList_, OutingMainFlux.InnerOutingMainFlux innerOutingMainFlux_, OutingCtrlResult.InnerOutingMainResult innerOutingMainResult_)
    {
        // Must be assigned first, because gaugeCalc and resultFrow below read the point totals
        // from it.
        m_innerOutingMainManager = innerOutingMainManager_;

        // OutingMainFluxをAddComponent
        m_outingMainFlux = gameObject.AddComponent<OutingMainFlux>();

        // ControllerManager
        m_outingCtrlManager = ctrlMain_;
        // The helper's init coroutine is stepped by hand and each value re-yielded, so it runs
        // inside this coroutine without StartCoroutine and finishes before the link skill panel
        // initializes.
        IEnumerator onInit = m_outingMainFlux.OnInit(innerOutingMainFlux_);
        while (onInit.MoveNext())
        {
            yield return onInit.Current;
        }
        yield return StartCoroutine(m_outingCtrlManager.LinkSkill.OnInit(innerEtudeLinkSkillList_, m_outingCtrlManager.CtrlMain.AnchorC));
        // Registers onSkip, so a skip from the main controls stops the spot animation.
        m_outingCtrlManager.CtrlMain.OnInit(onSkip);

        // OutingResultSequence設定
        // IDマスタ関連
        string resultNameFirst = string.Format(SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_OutingSpotNum), DigestDataInfo.Digest.OutingInfo.spot_id);
        var outingObj = SysUser.GetProgramOutingObject(DigestDataInfo.BasicInfo.programId, DigestDataInfo.Digest.OutingInfo.outing_id);
        var mOutingObj = SysMaster.GetProgramOutingObject(DigestDataInfo.BasicInfo.programId, outingObj.outing_id);
        string resultName = string.Empty;
        switch ((Sys.OutingType)mOutingObj.outing_type)
        {
            case Sys.OutingType.Easy:
                resultName = resultNameFirst + " " + SysString.GetCommon(FixedStringAppStringCmn.ID.Easy);
                break;
            case Sys.OutingType.Normal:
                resultName = resultNameFirst + " " + SysString.GetCommon(FixedStringAppStringCmn.ID.Normal);
                break;
            case Sys.OutingType.Hard:
                resultName = resultNameFirst + " " + SysString.GetCommon(FixedStringAppStringCmn.ID.Hard);
                break;
            case Sys.OutingType.VeryHard:
                resultName = resultNameFirst + " " + SysString.GetCommon(FixedStringAppStringCmn.ID.VeryHard);
                break;
            case Sys.OutingType.Close:
                resultName = resultNameFirst;
                break;
        }

        m_outingCtrlManager.ResultClear.SetResult(resultName);
        m_outingCtrlManager.ResultFilure.SetResult(resultName);

        // clearPoint / maxGaugeCount is integer division before the float conversion. With
        // clearPoint 1000 and 5 gauges, each gauge is worth 200, so a totalPoint of 650 gives
        // 3.25, truncated to a gaugeCount of 3.
        float perGaugePoint = m_innerOutingMainManager.clearPoint / m_innerOutingMainManager.maxGaugeCount;
        m_innerOutingMainManager.gaugeCount = (int)(m_innerOutingMainManager.totalPoint / perGaugePoint);

        // Must come after the line above, because gaugeCalc overwrites gaugeCount for a clear and
        // adds one for a failure.
        gaugeCalc();

        // Result
        if (AppScene<AppSceneOutingMain>.Instance.IsEventEnd == true)
        {
            m_outingCtrlManager.ResultEvEnd.Init();
        }
        else
        {
            m_outingCtrlManager.Result.Init(innerOutingMainResult_);
        }

        // 演出順
        resultFrow();
    }
    #endregion Init

    // 再生開始
    public void OnStart()
    {
        // Returns at once; the whole sequence runs as a coroutine on this component.
        StartCoroutine(onStart());
    }

    // 演出を順番に実行するコルーチン
    private IEnumerator onStart()
    {
        // Each step waits for the previous coroutine to finish, and the main UI is visible only
        // while the spot animation plays.
        yield return StartCoroutine(linkSkill());

        uiOn();
        yield return StartCoroutine(fluxAnimSpot());
        uiOff();

        #region OutingStart_Se停止
        // The outing start sound is stopped only after the spot animation ends, and one frame
        // passes before the result appearance.
        AppScene<AppSceneOutingMain>.Instance.appCueSheetOutingMain.stop();
        #endregion OutingStart_Se停止

        yield return null;
        yield return StartCoroutine(fluxAnimAppearance());

        yield return StartCoroutine(result());

        // The conversation runs only for a clear with a pending balloon conversation; a failure
        // goes straight to the dialog queue.
        if (m_innerOutingMainManager.IsClear && m_outingCtrlManager.Balloon.IsConversation)
        {
            // タップで会話を開始する
            yield return StartCoroutine(ctrlConversation());
        }

        // Returns only after isDialogEnd is set.
        yield return StartCoroutine(openDialog());
    }


    // リンクスキル
    private IEnumerator linkSkill()
    {
        yield return StartCoroutine(m_outingCtrlManager.LinkSkill.OnStart());
    }

    // UIを表示
    private void uiOn()
    {
        m_outingCtrlManager.CtrlMain.OnStart();
    }

    // UIを消す
    private void uiOff()
    {
        m_outingCtrlManager.CtrlMain.OnEnd();
    }

    // Outingを演出する
    private IEnumerator fluxAnimSpot()
    {
        // The gauge timing from gaugeCalc is passed before the spot animation starts, so the two
        // run together.
        m_outingCtrlManager.CtrlMain.GaugeStart(m_innerOutingMainManager.startTime, m_innerOutingMainManager.perGaugeTime, m_innerOutingMainManager.gaugeCount, m_innerOutingMainManager.IsClear);
        yield return StartCoroutine(m_outingMainFlux.PlaySpot());
    }

    private void gaugeCalc()
    {
        // The spot length minus both range values, divided by 30, is the total gauge duration. For
        // example, spotLength 300 with ranges of 30 and 60 leaves 210, giving a speed of 7.0.
        int spotLength = (AppScene<AppSceneOutingMain>.Instance.spotLength - m_innerOutingMainManager.startMask_OutRnage - m_innerOutingMainManager.resultBg_InRange);
        float speed = (float)(spotLength / 30.0f);

        // A clear fills all 5 gauges and shortens the duration by how far totalPoint passes
        // clearPoint: below 110% it is multiplied by 0.85, from 110% to below 140% by 0.7, and
        // from 140% up by 0.5.
        if (m_innerOutingMainManager.IsClear)
        {
            m_innerOutingMainManager.gaugeCount = 5;

            // Example: totalPoint 1200 over clearPoint 1000 gives 120, so a speed of 7.0 becomes
            // 4.9.
            float clearRate = (float)m_innerOutingMainManager.totalPoint/(float)m_innerOutingMainManager.clearPoint * 100.0f;

            if(100.0f <= clearRate && clearRate < 110.0f)
            {
                speed *= 0.85f;
            }
            else if(110.0f <= clearRate && clearRate < 140.0f)
            {
                speed *= 0.7f;
            }
            else if(140.0f <= clearRate)
            {
                speed *= 0.5f;
            }
        }
        else
        {
            // A failure takes one unit off the duration and adds one gauge, so a speed of 7.0 with
            // gaugeCount 3 becomes 6.0 over 4 gauges.
            speed -= 1.0f;
            m_innerOutingMainManager.gaugeCount++;
        }

        // Example: a startMask_OutRnage of 30 gives a start time of 1.0.
        m_innerOutingMainManager.startTime = (float)(m_innerOutingMainManager.startMask_OutRnage / 30.0f);

        // Zero gauges get zero time per gauge rather than a division by zero. Otherwise the clear
        // example gives 4.9 / 5 = 0.98 and the failure example 6.0 / 4 = 1.5.
        if (m_innerOutingMainManager.gaugeCount == 0)
        {
            m_innerOutingMainManager.perGaugeTime = 0;
        }
        else
        {
            m_innerOutingMainManager.perGaugeTime = speed / m_innerOutingMainManager.gaugeCount;
        }
    }

    // Outingをクリア成功したときの演出
    private IEnumerator fluxAnimAppearance()
    {
        // The result object is switched on before its appearance animation plays.
        AppScene<AppSceneOutingMain>.Instance.spotResult.SetActive(true);

        yield return StartCoroutine(m_outingMainFlux.PlayResultAppearance());
    }

    // リザルトの演出
    private IEnumerator result()
    {
        // Both panels get the callback, but only the one matching IsClear is brought in below; its
        // animation event starts fluxAnimResult.
        m_outingCtrlManager.ResultClear.SetAnimEvent((value) => {
            StartCoroutine(fluxAnimResult());
        });

        m_outingCtrlManager.ResultFilure.SetAnimEvent((value) => {
            StartCoroutine(fluxAnimResult());
        });

        if (m_innerOutingMainManager.IsClear)
        {
            m_outingCtrlManager.ResultClear.ResultClear.In (null, true);
        }
        else
        {
            m_outingCtrlManager.ResultFilure.ResultFailure.In(null, true);
        }

        // Waits frame by frame until fluxAnimResult has finished and set isResultEnd.
        while (!isResultEnd)
        {
            yield return null;
        }
    }

    // リザルトの演出
    private IEnumerator fluxAnimResult()
    {
        if (m_innerOutingMainManager.IsClear)
        {
            // Clear
            yield return StartCoroutine(m_outingMainFlux.PlayResultClear());
        }
        else
        {
            // Faild
            yield return StartCoroutine(m_outingMainFlux.PlayResultFailure());
        }

        // Set only after the clear or failure animation coroutine completes.
        isResultEnd = true;
    }

    // ユニット会話
    private IEnumerator ctrlConversation()
    {
        bool isTouch = false;

        // The handler removes itself and turns touch off, so only the first tap counts.
        AppScene<AppSceneOutingMain>.Instance.TouchScreenDel = () =>{
            isTouch = true;
            AppScene<AppSceneOutingMain>.Instance.TouchScreenDel = null;
            AppScene<AppSceneOutingMain>.Instance.TouchScreenEnable(false);
        };

        AppScene<AppSceneOutingMain>.Instance.TouchScreenEnable(true);
        while (!isTouch){

            yield return null;
        }

        // After the tap, the clear panel leaves before the conversation animation and the balloon
        // conversation play in turn.
        m_outingCtrlManager.ResultClear.ResultClear.Out(null, true);

        yield return StartCoroutine(m_outingMainFlux.PlayResultConversation());

        yield return null;

        yield return StartCoroutine(m_outingCtrlManager.Balloon.StartConversation());
    }

    // ダイアログ開始
    private IEnumerator openDialog()
    {
        // Starts the queue; each step calls next again when it is done, until the queue is empty.
        next();

        while (!isDialogEnd)
        {
            yield return null;
        }
    }

    // 移動
    private void nextScreen()
    {
        // Called from the EndTouchScreen tap handler, using the destination stored by
        // nextSceneDecision.
        var outingInfo = DigestDataInfo.Digest.OutingInfo;
        var eventInfo = DigestDataInfo.EventInfo;

        switch (m_nextSceneType)
        {
            case NextSceneType.OutingMap:
                #region AppSceneOutingMap.Next
                AppSceneOutingMap.Next(eventInfo.eventId, outingInfo.spot_id);
                #endregion AppSceneOutingMap.Next
                break;
            case NextSceneType.DigestUnitSel:
                #region AppSceneDigest.Next
                // When an emergency is open, the emergency program, outing and spot IDs from the
                // outing digest replace the current ones.
                if (outingInfo.outingInfoDigest.emergencyOpenFlag == true)
                {
                    AppSceneDigest.Next(outingInfo.outingInfoDigest.emergencyProgramId, outingInfo.outingInfoDigest.emergencyOutingId, outingInfo.outingInfoDigest.emergencySpotId);
                }
                else
                {
                    AppSceneDigest.Next(DigestDataInfo.BasicInfo.programId, outingInfo.outing_id, outingInfo.spot_id);
                }

                #endregion AppSceneDigest.Next
                break;
            case NextSceneType.LessonMain:
                #region AppSceneLessonMain
                // program_id and lesson_id are read with .Value, and nextSceneDecision picks
                // LessonMain only when both have values. A non-OK status shows the network error
                // and makes no scene change; OK moves to the lesson game with lessonReturnFlag
                // set.
                SysRequestLesson.Resume(SysUser.Instance.u_continue.continue_main.program_id.Value, SysUser.Instance.u_continue.continue_main.lesson_id.Value, (statusCode) =>
                {
                    if (statusCode != Comm.Api.enStatusCode.OK)
                    {
                        DialogNetworkError.OpenTop(statusCode);
                        return;

                    }
                    var param = new KeyValuePair<string, object>[]{
                                        new KeyValuePair<string, object>("program_id", SysUser.Instance.u_continue.continue_main.program_id.Value),
                                        new KeyValuePair<string, object>("lesson_id", SysUser.Instance.u_continue.continue_main.lesson_id.Value),
                                        new KeyValuePair<string, object>("lessonReturnFlag", true)
                                    };
                    AppSceneManager.Next(AppScreen.ScreenType.Acting_Lesson_Game, param);
                });
                #endregion AppSceneLessonMain
                break;
        }
    }

    private void onSkip()
    {
        // Reached through the callback registered with CtrlMain in OnInit.
        m_outingMainFlux.StopSpot();
    }

    #region OutingResult
    /// <summary>
    /// Steps are appended in a fixed order, most of them after a short Wait, and EndTouchScreen is
    /// always last. Example: a clear with an event reward and a first-clear item, and nothing else,
    /// queues Wait05, EventPoint, Wait02, EventReward, Wait02, FirstClear, Wait02, EndTouchScreen.
    /// </summary>
    private void resultFrow()
    {
        m_nextStates = new List<State>();

        // X-Day Point
        if (m_innerOutingMainManager.IsClear == true)
        {
            m_nextStates.Add(State.Wait05);
            m_nextStates.Add(State.EventPoint);
            
        }

        // ItemOver
        if (AppScene<AppSceneOutingMain>.Instance.ItemOverFlag == true)
        {
            m_nextStates.Add(State.Wait05);
            m_nextStates.Add(State.ItemOver);
        }

        // X-Day Reward
        if (m_innerOutingMainManager.IsClear == true &&
            DigestDataInfo.EventInfo.eventReward != null &&
            DigestDataInfo.EventInfo.eventReward.item_event_info != null)
        {
            m_nextStates.Add(State.Wait02);
            m_nextStates.Add(State.EventReward);
        }

        // NewSpot
        if (m_innerOutingMainManager.isNewSpot == true)
        {
            m_nextStates.Add(State.Wait02);
            m_nextStates.Add(State.NewSpot);
        }

        // LevelUp
        if (m_innerOutingMainManager.isAddACTLevel == true)
        {
            // LvUpperLimit is the only step queued without a wait before it.
            m_nextStates.Add(State.LvUpperLimit);
        }

        // FirstClear
        if (m_innerOutingMainManager.IsClear == true &&
            AppScene<AppSceneOutingMain>.Instance.getFirstItemList.Count > 0)
        {
            m_nextStates.Add(State.Wait02);
            m_nextStates.Add(State.FirstClear);
        }

        // Guest players get a friend request prompt.
        if(DigestDataGuestInfo.guestType ==  Sys.DigestGuestType.Guest)
        {
            m_nextStates.Add(State.Wait02);
            m_nextStates.Add(State.FriendDialog);
        }

        if(DigestDataInfo.Digest.OutingInfo.outingInfoDigest.emergencyOpenFlag == true)
        {
            m_nextStates.Add(State.Wait05);
            m_nextStates.Add(State.EventEmergencyBelt);
        }

        m_nextStates.Add(State.Wait02);
        m_nextStates.Add(State.EndTouchScreen);

        // The destination is decided now, during OnInit, but nextScreen uses it only after the
        // final tap.
        nextSceneDecision();
    }
    #endregion OutingResult

    private void nextSceneDecision()
    {
        // Stays OutingMap unless a rule below applies; an open emergency always leads to digest
        // unit selection.
        m_nextSceneType = NextSceneType.OutingMap;

        int programId = DigestDataInfo.BasicInfo.programId;
        int outingId = DigestDataInfo.BasicInfo.id;

        if (DigestDataInfo.Digest.OutingInfo.outingInfoDigest.emergencyOpenFlag == true)
        {
            programId = DigestDataInfo.Digest.EventInfo.emergencyProgramId;
            outingId = DigestDataInfo.Digest.EventInfo.emergencyPerformanceId;
            m_nextSceneType = NextSceneType.DigestUnitSel;

        }
        else
        {
            // The master lookup on the next line only runs when outingObj is present.
            var outingObj = SysUser.GetProgramOutingObject(programId, outingId);
            var mOutingObj = outingObj != null ? SysMaster.GetProgramOutingObject(DigestDataInfo.BasicInfo.programId, outingObj.outing_id) : null;

            // An uncleared outing whose user record has showing_flag 1 goes back to digest unit
            // selection.
            if (outingObj != null && 
                    outingObj.showing_flag == 1 &&
                    m_innerOutingMainManager.IsClear == false)
            {
                m_nextSceneType = NextSceneType.DigestUnitSel;
            }
            else if (SysUser.Instance.u_continue != null && SysUser.Instance.u_continue.continue_main != null)
            {
                // Otherwise, a saved lesson continue with both IDs present and the same program ID
                // sends the player back to that lesson.
                if (SysUser.Instance.u_continue.continue_main.program_id.HasValue == true && SysUser.Instance.u_continue.continue_main.lesson_id.HasValue == true)
                {
                    if (programId == SysUser.Instance.u_continue.continue_main.program_id.Value)
                    {
                        m_nextSceneType = NextSceneType.LessonMain;
                    }
                }
            }
        }
    }


    // 次へ
    private void next(GameObject go)
    {
        // Lets next be passed where a callback taking a GameObject is expected.
        next();
    }

    // 次へ
    private void next()
    {
        // A missing or empty queue ends the dialog phase.
        if (m_nextStates == null || m_nextStates.Count == 0)
        {
            isDialogEnd = true;

            return;
        }

        // Steps that take a callback receive next, so the queue advances only when that step
        // finishes.
        switch (m_nextStates[0])
        {
            case State.EventPoint:

                if(AppScene<AppSceneOutingMain>.Instance.IsEventEnd == true)
                {
                    m_outingCtrlManager.ResultEvEnd.In(next);
                }
                else
                {
                    m_outingCtrlManager.Result.In(next);
                }
                break;

            case State.ItemOver:

                var item = UIDialogManager.CreateBelt(App.UI.Front, "OutingMain");
                item.In(FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Dialog, 2665), next);

                break;

            case State.EventReward:

                eventPtRewardDialog(next);

                break;

            case State.NewSpot:

                // The message's format argument is spot_id plus one. The button goes through
                // dialogNewSpotOut, which waits for the out animation before advancing.
                m_dialogNewSpot = UIDialogManager.CreateSimple_Po(
                    UIDialog.Icon.Info,
                    FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Dialog, 10865),
                    string.Format(FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Dialog, 10866), DigestDataInfo.Digest.OutingInfo.spot_id + 1),
                    SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_Ok),
                    dialogNewSpotOut,
                    App.UI.Front,
                    "OutingMain"
                );

                m_dialogNewSpot.In();

                break;

            case State.FirstClear:

                // Only the first entry of getFirstItemList is shown; resultFrow queues this step
                // only when that list is not empty.
                m_firstClearDialog = UIDialogManager.CreateReward(
                        FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Dialog, 1574),
                        AppScene<AppSceneOutingMain>.Instance.getFirstItemList[0].itemType,
                        AppScene<AppSceneOutingMain>.Instance.getFirstItemList[0].num,
                        AppScene<AppSceneOutingMain>.Instance.getFirstItemList[0].id,
                    next,
                    App.UI.Front,
                    "OutingMain"
                );
                m_firstClearDialog.In();

                break;

            case State.LvUpperLimit:
                // UPが発生したよダイアログ

                m_dialogLvUpperLimit = UIDialogManager.CreateSimple_Po(
                        UIDialog.Icon.Info,
                        FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Dialog, 10867),
                        FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Dialog, 10868),
                        SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_Ok),
                        dialogLvUpperLimitOut,
                        App.UI.Front,
                        "OutingMain");
                m_dialogLvUpperLimit.In();

                break;

            case State.FriendDialog:
                friendRequest(next);
                break;

            case State.EventEmergencyBelt:
                // The cut-in advances through next, and its sound plays only when a digest cue
                // sheet exists.
                m_outingCtrlManager.CutIn.CutIn.In(next, true);

                if(AppScene<AppSceneOutingMain>.Instance.appCueSheetDigest != null)
                {
                    AppScene<AppSceneOutingMain>.Instance.appCueSheetDigest.playSe("se_Digest11");
                }

                break;

            case State.EndTouchScreen:

                // This step never calls next, so isDialogEnd is not set here; the tap handler
                // moves on through nextScreen instead.
                touchScreenIn();

                break;

            case State.Wait02:
                StartCoroutine(waitForSeconds(0.2f, next));
                break;

            case State.Wait05:
                StartCoroutine(waitForSeconds(0.5f, next));
                break;

            case State.Wait1:
                StartCoroutine(waitForSeconds(1.0f, next));
                break;
        }

        // Removal happens after dispatch, so a step's callback must not call next synchronously.
        // If it did, the re-entered call would see the current entry again and the wrong entry
        // would then be removed. waitForSeconds defers its call to a later frame.
        m_nextStates.RemoveAt(0);
    }

    private IEnumerator waitForSeconds(float seconds_, Action finishDel_)
    {
        // Even a zero duration resumes on a later frame, so finishDel_ never runs inside the
        // caller.
        yield return new WaitForSeconds(seconds_);
        finishDel_.Invoke();
    }

    private void dialogLvUpperLimitOut(GameObject go)
    {
        // Advances only after the dialog's out animation completes.
        m_dialogLvUpperLimit.Out((GameObject outAnimeGo) => {
            next();
        });
    }

    private void dialogNewSpotOut(GameObject go)
    {
        m_dialogNewSpot.Out((GameObject outAnimeGo) => {
            next();
        });
    }

    // タッチ待機
    private void touchScreenIn()
    {
        // The handler turns touch off before calling nextScreen.
        AppScene<AppSceneOutingMain>.Instance.TouchScreenEnable(true);
        AppScene<AppSceneOutingMain>.Instance.TouchScreenDel = () => {
            AppScene<AppSceneOutingMain>.Instance.TouchScreenEnable(false);
            nextScreen();
        };
    }

    // EventPtReward取得ダイアログ
    private void eventPtRewardDialog(Action finishDel_)
    {
        // Rewards are shown one at a time: each close increments m_eventPtRewardIndex and calls
        // this method again. With 3 rewards, indexes 0, 1 and 2 are shown, and index 3 ends the
        // loop. That ending goes through a zero-second wait, so finishDel_ (next) runs after next
        // has removed the current entry.
        if (m_eventPtRewardIndex >= DigestDataInfo.EventInfo.eventReward.item_event_info.Length)
        {
            // 配列を回し切っていたら終了
            StartCoroutine(waitForSeconds(0f, finishDel_));
            return;
        }

        Action OutingMainStart = () => {
            m_eventPtRewardIndex++;
            eventPtRewardDialog(finishDel_);
        };

        string rewardTitle = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Event, 10905);
        Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject currentReward = DigestDataInfo.EventInfo.eventReward.item_event_info[m_eventPtRewardIndex];

        // The dialog is created once and reused, so its close callback stays the closure from the
        // first call; closures built on later calls are not attached.
        if (m_eventRewardDialog == null)
        {
            m_eventRewardDialog = UIDialogManagerEvent.CreateGetRewardEventPt(rewardTitle, OutingMainStart, App.UI.Front, "OutingMain");
        }

        m_eventRewardDialog.name = "appEventRewardDialog";

        // min_event_point is formatted with group separators, for example 12000 as 12,000 in a
        // culture that uses commas, together with the event unit name.
        string annotation_ = string.Format(FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Dialog, 4401),
                    DigestDataInfo.EventInfo.eventReward.item_event_info[m_eventPtRewardIndex].min_event_point.ToString("#,0"),
                    SysString.GetEventUnitName(DigestDataInfo.EventInfo.unit_name_id)
        );

        m_eventRewardDialog.In(annotation_, DigestDataInfo.EventInfo.eventId, (Sys.OutingSpot)DigestDataInfo.Digest.OutingInfo.spot_id, DigestDataInfo.EventInfo.eventReward.item_event_info[m_eventPtRewardIndex]);
    }


    /// <summary>
    /// Builds FriendData from the guest's player and favorite card fields, for display in the
    /// confirmation dialog.
    /// </summary>
    private void friendRequest(System.Action finishDel_)
    {
        FriendData _friendData = new FriendData();
        _friendData.playerId = DigestDataGuestInfo.playerId;
        _friendData.name = DigestDataGuestInfo.playerName;
        _friendData.rank = DigestDataGuestInfo.playerRank;
        _friendData.dateLogin = DigestDataGuestInfo.lastLogin;

        FriendData.Card _favorite_card_info = new FriendData.Card();
        _favorite_card_info.id = DigestDataGuestInfo.cardId;
        _favorite_card_info.lv = DigestDataGuestInfo.cardLevel;
        _favorite_card_info.intimacy = DigestDataGuestInfo.intimacy;
        _favorite_card_info.training = DigestDataGuestInfo.specialtraining;
        _favorite_card_info.skillLvStar = DigestDataGuestInfo.starSkillLevel;
        _favorite_card_info.skillLvAdlib = DigestDataGuestInfo.adlibSkillLevel;

        _favorite_card_info.team = DigestDataGuestInfo.team;
        _favorite_card_info.attr = DigestDataGuestInfo.attr;

        _friendData.favorite.cards = new List<FriendData.Card>() { _favorite_card_info };

        // okCon reads m_dialogConfirm, which is set in the setup callback passed to CreateIn
        // below. Declining calls finishDel_ at once. Accepting sends the request, and on OK a
        // completion dialog comes before finishDel_.
        System.Action okCon = () => {
            if (m_dialogConfirm.IsOk) {
                SysRequestFriend.Request(DigestDataGuestInfo.playerId, (Comm.Api.enStatusCode statusCode) => {
                    switch (statusCode)
                    {
                        case Comm.Api.enStatusCode.OK:
                            friendRequestEnd(finishDel_);
                            break;
                        // The three known refusals show an error whose close calls finishDel_. Any
                        // other status shows the network error without calling finishDel_, so the
                        // queue does not advance.
                        case Comm.Api.enStatusCode.PlayerNotFound:
                            m_errorDialog =  UIDialogManager.CreateError(FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.D_Error, 2533), () => {
                                finishDel_.Invoke();
                            }, App.UI.Fore, "OutingMain");
                            m_errorDialog.In();
                            break;
                        case Comm.Api.enStatusCode.AlreadyFriendRequest:
                            m_errorDialog = UIDialogManager.CreateError(FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.D_Error, 2535), () => {
                                finishDel_.Invoke();
                            }, App.UI.Fore, "OutingMain");
                            m_errorDialog.In();
                            break;
                        case Comm.Api.enStatusCode.AlreadyFriend:
                            m_errorDialog = UIDialogManager.CreateError(FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.D_Error, 2534), () => {
                                finishDel_.Invoke();
                            }, App.UI.Fore, "OutingMain");
                            m_errorDialog.In();
                            break;
                        default:
                            DialogNetworkError.OpenTop(statusCode);
                            break;
                    }
                });
            }else{
                finishDel_();
            }
        };

        FriendDialogConfirm.CreateIn(
            FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.DigestMain, 957), 
            FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.DigestMain, 958),
            "OutingMain", 
            okCon,
            (FriendDialogConfirm ui) => {
                m_dialogConfirm = ui;
                // Registers a card handler that opens the card detail view from the card's stored
                // values.
                m_dialogConfirm.Init("OutingMain", (FriendData.Card data) => {
                    StaticDialog.CardDetail_InOtherCard(data.id, data.lv, data.intimacy, data.training, data.skillLvStar, data.skillLvAdlib, null, null, null);
                });
                m_dialogConfirm.Setup(_friendData);
            });
    }

    private void friendRequestEnd(System.Action finishDel_)
    {
        // finishDel_ runs only after the completion dialog's out animation ends.
        m_friendRequestEndDialog = UIDialogManager.CreateSimple_Mi(
            UIDialog.Icon.None,
            FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.DigestMain, 959),
            FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.DigestMain, 960),
            FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 921),
            (GameObject go) => {
                m_friendRequestEndDialog.Out((GameObject outAnimeGo) => {
                    finishDel_.Invoke();
                });
            },
            App.UI.Front,
            "OutingMain"
        );

        m_friendRequestEndDialog.In();
    }
}
