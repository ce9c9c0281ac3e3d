/*
 * Static helpers for the acting screens. They read the user's continue-lesson and rookie state
 * from SysUser and send select, tutorial, resume and destruction requests through the SysRequest
 * classes. They also set title-bar and header-ticket text on the StaticMenu singleton, and move
 * between screens with AppSceneManager.Next, passing handover data under the Key_* constants.
 * Other helpers map master program types to tabs and pop types, order and measure a program's
 * lessons against the server's latest execute date, and keep filter and sort choices in
 * AppGlobalManager. Request helpers run their callbacks only on an OK status; any other status
 * opens the network error dialog.
 */
using System;
using System.Collections.Generic;
using Comm.Core.Api.GenericObjects.Master.MEvent;
using Comm.Core.Api.GenericObjects.Master.MProgram;
using Comm.Core.Api.GenericObjects.Master.MProgramLesson;
using Comm.Core.Api.GenericObjects.User.UContinue.ContinueMain;
using Comm.Core.Api.GenericObjects.User.UEventOutingSpot;
using Comm.Core.Api.GenericObjects.User.UProgram;
using Comm.Core.Api.GenericObjects.User.UProgramEtude;
using Comm.Core.Api.GenericObjects.User.UProgramLesson;
using Comm.Core.Api.GenericObjects.User.UProgramOuting;
using Comm.Core.Api.GenericObjects.User.UProgramPerformance;
using Comm.Core.Api.GenericObjects.User.UTaskRookie;
using UnityEngine;
using Comm;
using Comm.Api;

public class ActingUtil {

    /// <summary>
    /// Takes a message, an optional color and an optional title, but its body is empty, so every
    /// Log call in this class produces no output and has no side effects.
    /// </summary>
    public static void Log (string log, string color = null, string title = null) {
    }

    #region Key

    /// <summary>
    /// Nextの引き継ぎに使用するプログラムIdのKey
    /// </summary>
    public const string Key_program_id = "program_id";
    /// <summary>
    /// Nextの引き継ぎに使用するレッスンIdのKey
    /// </summary>
    public const string Key_lesson_id = "lesson_id";
    /// <summary>
    /// Nextの引き継ぎに使用する劇場IdのKey
    /// </summary>
    public const string Key_theater_id = "theater_id";
    /// <summary>
    /// Nextの引き継ぎに使用する公演IdのKey
    /// </summary>
    public const string Key_performance_id = "performance_id";
    /// <summary>
    /// Nextの引き継ぎに使用するエチュードIdのKey
    /// </summary>
    public const string Key_etude_id = "etude_id";
    /// <summary>
    /// レッスン開始フラグ
    /// </summary>
    public const string Key_lessonReturnFlag = "lessonReturnFlag";
    /// <summary>
    /// 「ルーキー公演特別賞」の取得状況Key(受領済みならreceipt_flag = 1)
    /// </summary>
    const int TaskRookieClearId = 10;

    #endregion Key
    /// <summary>
    /// Multiplier that joins two ids into one int in Packing_ids and splits them in UnPacking_ids.
    /// The round trip holds only while lesson_id stays below this value; a lesson_id of 1000 or
    /// more spills into the program part.
    /// </summary>
    const int PACKING_VALUE = 1000;
    /// <summary>ソート・フィルターSet</summary>
    const string KEY_FILTER_STATE = "ACTING_KEY_FILTER_STATE";
    /// <summary>
    /// KEY_FILTER_STATE and KEY_SORT_STATE name the AppGlobalManager slots that keep the filter
    /// enum list and the sort arrow between screens; DeleteGlobalData clears both.
    /// </summary>
    const string KEY_SORT_STATE = "ACTING_KEY_SORT_STATE";

    //========================================================================

    readonly DateTime ACT2OPENDATE = new DateTime (2018, 02, 19, 0, 0, 0);

    #region public static Get関連
    /// <summary>
    /// コンティニューの対象
    /// </summary>
    /// <value>The continue object.</value>
    public static ContinueMainObject ContinueObject {
        // Each read goes back to SysUser, so the result follows the latest user data rather than a
        // cached copy.
        get {
            // 値が全く入っていないパターンを考慮
            var continue_obj = SysUser.Instance.u_continue;
            // Every level can be absent, and a null at any one of them yields null instead of
            // throwing.
            if (continue_obj != null && continue_obj.continue_main != null) {
                if (continue_obj.continue_main.program_id != null) {
                    if (continue_obj.continue_main.lesson_id != null) {
                        // Because both ids were checked here, callers that got a non-null result
                        // can read program_id.Value and lesson_id.Value without an
                        // InvalidOperationException.
                        return continue_obj.continue_main;
                    }
                }
            }
            // Returned when there is no continue entry or when either id is missing. Callers such
            // as RequestResume and Next_Acting_Lesson_Game dereference the result directly, so
            // they must run only when a continue entry exists.
            return null;
        }
    }

    public static bool IsRookie {
        // The user counts as a rookie until the task with TaskRookieClearId has receipt_flag
        // exactly 1.
        get {
            var obj = SysUser.GetTaskRookieObject (TaskRookieClearId);
            // A missing task record is treated like an unreceived one, so a user with no rookie
            // task data is a rookie.
            if (obj == null) { return true; }
            if (obj.receipt_flag != 1) { return true; }
            return false;
        }
    }

    /// <summary>
    /// 特殊演目を取得する。
    /// Actタブの特殊演目を表示したい場合は、Boolを取得する
    /// </summary>
    /// <value><c>true</c> if is event closed; otherwise, <c>false</c>.</value>
    public static bool IsEventClosed {
        get {
            // Counts only user programs whose master record exists and is shown and whose type
            // maps to the Event tab. GetTabType sends every type except Normal and Week there, so
            // EventSeason, Etude, EventOuting and the others count too.
            return getCountProgram (TabType.Event) == 0;
        }
    }

    #endregion public static Get関連

    /// <summary>
    /// プログラム選択通信
    /// </summary>
    /// <param name="program_id">program_id</param>
    /// <param name="action">Action: programId</param>
    public static void RequestSelectProgram (int program_id, Action<int> action) {
        // The callback runs after the server answers, not within this call.
        SysRequestActing.SelectProgram (program_id, (Comm.Api.enStatusCode statusCode) => {
            if (statusCode != Comm.Api.enStatusCode.OK) {
                // On any non-OK status the error dialog opens and action is skipped, so callers
                // never see a failure through their own callback.
                DialogNetworkError.OpenTop (statusCode);
                return;
            }

            // Hands back the same program_id that was sent, so one handler can serve several
            // programs.
            action?.Invoke (program_id);
        });
    }

    #region コンティニュー

    /// <summary>
    /// 次のチュートリアルIDを取得できない場合は
    /// Comm.SetMainTutorialID.m_res.main_tutorial_id
    /// に渡された値が入っているので注意
    /// </summary>
    /// <param name="onSuccessRequest">チュートリアル完了通信の成功Action.</param>
    public static void RequestNextTutorial (Action onSuccessRequest) {
        // The next id is computed on the client as the current id plus one; for example, a user at
        // tutorial 7 requests 8.
        var nextTutorialId = SysUser.Instance.main_tutorial_id + 1;
        SysRequestTutorial.SetMainTutorialID (nextTutorialId, (Comm.Api.enStatusCode statusCode) => {
            if (statusCode != Comm.Api.enStatusCode.OK) {
                DialogNetworkError.OpenTop (statusCode);
                return;
            }

            // Runs only on OK, after SetMainTutorialID has finished.
            onSuccessRequest?.Invoke ();
        });
    }

    /// <summary>
    /// コンティニューレッスンに入るための、リクエスト処理
    /// </summary>
    /// <param name="onSuccessRequest">成功時のAction.</param>
    public static void RequestResume (Action onSuccessRequest) {
        // Reads ContinueObject twice and unwraps both ids, which throws if no continue entry
        // exists. Check ContinueObject for null before calling.
        SysRequestLesson.Resume (ContinueObject.program_id.Value, ContinueObject.lesson_id.Value, statusCode => {
            if (statusCode != Comm.Api.enStatusCode.OK) {
                DialogNetworkError.OpenTop (statusCode);
                return;
            }

            onSuccessRequest?.Invoke ();
        });
    }

    /// <summary>
    /// 記録リセットに使うリクエスト処理
    /// 記録リセットを押した後に使うので、LessonReturn()とは無関係です
    /// </summary>
    /// <param name="onSuccessRequest">Destruction成功時のAction.</param>
    public static void RequestDestruction (Action onSuccessRequest) {
        // Takes no ids; the request works on whatever the server holds for the user.
        SysRequestLesson.Destruction (statusCode => {
            if (statusCode != Comm.Api.enStatusCode.OK) {
                DialogNetworkError.OpenTop (statusCode);
                return;
            }

            // Like the other request helpers, this is skipped on failure, after the error dialog
            // has opened.
            onSuccessRequest?.Invoke ();
        });
    }
    #endregion コンティニュー

    #region TitleBar
    /// <summary>
    /// TabType(特殊演目の表示状態はisOpenEventで制御)によるTitleBarの設定
    /// </summary>
    /// <param name="tabType">TabType.</param>
    public static void SetTitleActSelect (TabType tabType) {

        // Defaults are the Main-tab strings (Title01), used for TabType.Main and for any value the
        // switch does not list.
        var title = FixedStringAppStringActing.ID.Ac_Title01;
        var flowText01 = FixedStringAppStringActing.ID.Ac_Title01_FlowText01;
        var flowText02 = FixedStringAppStringActing.ID.Ac_Title01_FlowText02;
        var flowText03 = FixedStringAppStringActing.ID.Ac_Title01_FlowText03;
        switch (tabType) {
            case TabType.Week:
                // Week uses the Title07 set.
                title = FixedStringAppStringActing.ID.Ac_Title07;
                flowText01 = FixedStringAppStringActing.ID.Ac_Title07_FlowText01;
                flowText02 = FixedStringAppStringActing.ID.Ac_Title07_FlowText02;
                flowText03 = FixedStringAppStringActing.ID.Ac_Title07_FlowText03;
                break;
            case TabType.Event:
                // Event uses the Title04 set. The program-level titles in SetTitleModeSelect use
                // different sets.
                title = FixedStringAppStringActing.ID.Ac_Title04;
                flowText01 = FixedStringAppStringActing.ID.Ac_Title04_FlowText01;
                flowText02 = FixedStringAppStringActing.ID.Ac_Title04_FlowText02;
                flowText03 = FixedStringAppStringActing.ID.Ac_Title04_FlowText03;
                break;
        }

        // Goes through the enum overload, which casts to int so the id guard and the zero-to-null
        // handling apply.
        setTitleBarText (title, flowText01, flowText02, flowText03);
    }

    /// <summary>
    /// プログラム(program_id)によるTitleBarの設定
    /// </summary>
    /// <param name="program_id">Program_id.</param>
    public static void SetTitleModeSelect (int program_id) {
        // Assumes the program exists in master data; a missing id makes m_program_object null and
        // the next line throws.
        var m_program_object = SysMaster.GetProgramObject (program_id);
        var programType = (Sys.ProgramType) m_program_object.program_type;
        // EventSeason builds its strings here instead of through the id overloads, because the
        // third line needs the event's point name filled into a format string.
        if (programType == Sys.ProgramType.EventSeason) {
            // The event master is looked up with the program's own program_id, so an EventSeason
            // program must have an event with the same id.
            var m_event_object = SysMaster.GetEventObject (m_program_object.program_id);
            var flow_text_03_format = SysString.GetActing (FixedStringAppStringActing.ID.Ac_Title09_FlowText03);
            var event_point_name = SysString.GetEventPointName (m_event_object.event_point_name_id);
            string event_title = SysString.GetActing (FixedStringAppStringActing.ID.Ac_Title05);
            string event_flow_text_01 = SysString.GetActing (FixedStringAppStringActing.ID.Ac_Title05_FlowText01);
            string event_flow_text_02 = SysString.GetActing (FixedStringAppStringActing.ID.Ac_Title05_FlowText02);
            // The Title09_FlowText03 string is the format; event_point_name fills its first
            // placeholder.
            string event_flow_text_03 = string.Format (flow_text_03_format, event_point_name);
            setTitleBarText (event_title, event_flow_text_01, event_flow_text_02, event_flow_text_03);
            return;
        }

        // The Title02 defaults cover Normal, EventOuting and any other type the switch does not
        // list.
        var title = FixedStringAppStringActing.ID.Ac_Title02;
        var flowText01 = FixedStringAppStringActing.ID.Ac_Title02_FlowText01;
        var flowText02 = FixedStringAppStringActing.ID.Ac_Title02_FlowText02;
        var flowText03 = FixedStringAppStringActing.ID.Ac_Title02_FlowText03;
        switch (programType) {
            case Sys.ProgramType.Week:
                title = FixedStringAppStringActing.ID.Ac_Title08;
                flowText01 = FixedStringAppStringActing.ID.Ac_Title08_FlowText01;
                flowText02 = FixedStringAppStringActing.ID.Ac_Title08_FlowText02;
                flowText03 = FixedStringAppStringActing.ID.Ac_Title08_FlowText03;
                break;
            case Sys.ProgramType.Event:
                title = FixedStringAppStringActing.ID.Ac_Title05;
                flowText01 = FixedStringAppStringActing.ID.Ac_Title05_FlowText01;
                flowText02 = FixedStringAppStringActing.ID.Ac_Title05_FlowText02;
                flowText03 = FixedStringAppStringActing.ID.Ac_Title05_FlowText03;
                break;
            case Sys.ProgramType.EventVote:
                title = FixedStringAppStringActing.ID.Ac_Title05;
                flowText01 = FixedStringAppStringActing.ID.Ac_Title05_FlowText01;
                flowText02 = FixedStringAppStringActing.ID.Ac_Title05_FlowText02;
                // EventVote shares the Title05 heading and first two lines and differs only in its
                // third line (FlowText04).
                flowText03 = FixedStringAppStringActing.ID.Ac_Title05_FlowText04;
                break;
            case Sys.ProgramType.Etude:
                title = FixedStringAppStringActing.ID.Ac_Title05;
                // Etude keeps the Title05 heading but takes all three flow lines from the Title10
                // set.
                flowText01 = FixedStringAppStringActing.ID.Ac_Title10_FlowText01;
                flowText02 = FixedStringAppStringActing.ID.Ac_Title10_FlowText02;
                flowText03 = FixedStringAppStringActing.ID.Ac_Title10_FlowText03;
                break;
            case Sys.ProgramType.EventCamp:
                title = FixedStringAppStringActing.ID.Ac_Title05;
                flowText01 = FixedStringAppStringActing.ID.Ac_Title05_FlowText01;
                flowText02 = FixedStringAppStringActing.ID.Ac_Title05_FlowText02;
                // EventCamp, like EventVote, differs from Event only in its third line
                // (FlowText05).
                flowText03 = FixedStringAppStringActing.ID.Ac_Title05_FlowText05;
                break;
        }

        // Reached for every non-EventSeason program; only the EventSeason branch returns earlier.
        setTitleBarText (title, flowText01, flowText02, flowText03);
    }

    /// <summary>
    /// TitleBarに表示するテキストを設定する
    /// </summary>
    /// <param name="title">Title.</param>
    /// <param name="flowText01">Flow text.</param>
    /// <param name="flowText02">Flow text.</param>
    /// <param name="flowText03">Flow text.</param>
    static void setTitleBarText (int titleId, int flowText01, int flowText02, int flowText03) {

        // The title and first line are required. If either id is zero or negative, the bar is
        // blanked and an assert is raised, so a bad id shows as an empty bar rather than an
        // exception.
        if (titleId <= 0 || flowText01 <= 0) {
            setTitleBarText (string.Empty, string.Empty, string.Empty, string.Empty);
            App.Assert ("演目選択画面でタイトルバーのテキスト設定ができませんでした");
            return;
        }

        // An id of 0 for the second or third line means "no line" and is sent as null, which the
        // string overload passes on unchanged to StaticMenu.
        setTitleBarText (SysString.GetActing (titleId),
            SysString.GetActing (flowText01),
            flowText02 == 0 ? null : SysString.GetActing (flowText02),
            flowText03 == 0 ? null : SysString.GetActing (flowText03)
        );
    }

    /// <summary>
    /// TitleBarに表示するテキストを設定する
    /// </summary>
    /// <param name="title">Title.</param>
    /// <param name="flowText01">Flow text.</param>
    /// <param name="flowText02">Flow text.</param>
    /// <param name="flowText03">Flow text.</param>
    static void setTitleBarText (FixedStringAppStringActing.ID title, FixedStringAppStringActing.ID flowText01, FixedStringAppStringActing.ID flowText02, FixedStringAppStringActing.ID flowText03) {
        // Casting to int routes every enum-based call through the id guard above.
        setTitleBarText ((int) title, (int) flowText01, (int) flowText02, (int) flowText03);
    }

    /// <summary>
    /// TitleBarに表示するテキストを設定する
    /// </summary>
    /// <param name="title">Title.</param>
    /// <param name="flowText01">Flow text.</param>
    /// <param name="flowText02">Flow text.</param>
    /// <param name="flowText03">Flow text.</param>
    static void setTitleBarText (string title, string flowText01, string flowText02 = null, string flowText03 = null) {
        // The end of the overload chain: enum ids become ints, ints become strings, and the
        // strings go to the StaticMenu singleton.
        MonoSingleton<StaticMenu>.Instance.SetTitleBarText (title, flowText01, flowText02, flowText03);
    }

    #endregion TitleBar

    #region 次SCENE遷移

    /// <summary>
    /// 演目フローTOPへのSceneChange
    /// 
    /// 一覧からレッスンを選択し、演目フロー画面に直接入る時ですが、SceneManager.PullStack()で、
    /// 演目選択画面に戻った際に、単体レッスンを選択していた場合は単体レッスン画面で、
    /// 演目フローを選択していた場合は演目フロー画面が表示されていてほしい
    /// </summary>
    /// <param name="program_id">program_id.</param>
    /// <param name="lesson_id">lesson_id.</param>
    public static void Next_Acting_Lesson_Top (int program_id, int lesson_id) {
        // Checks whether lesson_id belongs to this program before recording a back entry, so
        // PullStack can return to the right list.
        var m_program_lesson_object_list = SysMaster.GetProgramLessonObjectList (program_id);
        int count = m_program_lesson_object_list.Count;
        for (int i = 0; i < count; i++) {
            var m_program_lesson_object = m_program_lesson_object_list[i];
            if (m_program_lesson_object.lesson_id == lesson_id) {
                // CommonAddBack runs at most once because of the break. If the lesson is not in
                // the program, no back entry is added, but the move below still happens.
                AppSceneActing.CommonAddBack (program_id, lesson_id);
                break;
            }
        }

        // The next screen reads these values by the Key_program_id and Key_lesson_id strings, so
        // both sides must use the same constants.
        var data = new KeyValuePair<string, object>[] {
            new KeyValuePair<string, object>(Key_program_id, program_id),
            new KeyValuePair<string, object>(Key_lesson_id, lesson_id),
        };
        AppSceneManager.Next (AppScreen.ScreenType.Acting_Lesson_Top, data);
    }

    /// <summary>
    /// ダイジェスト表示TOPへのSceneChange
    /// </summary>
    /// <param name="program_id">program_id.</param>
    /// <param name="performance_id">performance_id.</param>
    public static void Next_Acting_Digest_Top (int program_id, int performance_id) {

        // Performance digests and etude digests open the same Acting_Digest_Top screen. Which one
        // is shown depends on whether the data carries Key_performance_id or Key_etude_id.
        var data = new KeyValuePair<string, object>[] {
            new KeyValuePair<string, object>(Key_program_id, program_id),
            new KeyValuePair<string, object>(Key_performance_id, performance_id)
        };
        AppSceneManager.Next (AppScreen.ScreenType.Acting_Digest_Top, data);
    }

    /// <summary>
    /// エチュードダイジェスト表現TOPへのSceneChange
    /// </summary>
    /// <param name="program_id">Program identifier.</param>
    /// <param name="etude_id">Etude identifier.</param>
    public static void Next_Acting_Etude_Top (int program_id, int etude_id) {
        // Same screen as Next_Acting_Digest_Top, but the id goes under Key_etude_id.
        var data = new KeyValuePair<string, object>[] {
            new KeyValuePair<string, object>(Key_program_id, program_id),
            new KeyValuePair<string, object>(Key_etude_id, etude_id)
        };
        AppSceneManager.Next (AppScreen.ScreenType.Acting_Digest_Top, data);
    }

    /// <summary>
    /// 劇場公演TOPへのSceneChange
    /// </summary>
    /// <param name="program_id">program_id</param>
    public static void Next_Acting_Performance_Top (int program_id) {
        // Takes the theater from GetProgramTheaterObject_01 for this program; if that lookup
        // returns null, reading theater_id throws.
        var theater_id = SysMaster.GetProgramTheaterObject_01 (program_id).theater_id;
        var data = new KeyValuePair<string, object>[] {
            new KeyValuePair<string, object>(Key_program_id, program_id),
            new KeyValuePair<string, object>(Key_theater_id, theater_id)
        };
        AppSceneManager.Next (AppScreen.ScreenType.Acting_Performance_Top, data);
    }

    /// <summary>
    /// レッスンゲーム(Lesson表示部分)に入る
    /// </summary>
    public static void Next_Acting_Lesson_Game (GameObject go) {
        // The GameObject is ignored; the call goes straight to the parameterless overload.
        Next_Acting_Lesson_Game ();
    }

    /// <summary>
    /// レッスンゲーム(Lesson表示部分)に入る
    /// </summary>
    public static void Next_Acting_Lesson_Game () {
        // Builds the handover from ContinueObject, so a continue entry must exist.
        // Key_lessonReturnFlag is always true on this path.
        var data = new KeyValuePair<string, object>[] {
            new KeyValuePair<string, object> (Key_program_id, ContinueObject.program_id.Value),
            new KeyValuePair<string, object> (Key_lesson_id, ContinueObject.lesson_id.Value),
            new KeyValuePair<string, object> (Key_lessonReturnFlag, true)
        };
        AppSceneManager.Next (AppScreen.ScreenType.Acting_Lesson_Game, data);
    }

    /// <summary>
    /// MypageTopへのSceneChange
    /// </summary>
    public static void Next_Acting_MypageTop () {
        // Sends no handover data.
        AppSceneManager.Next (AppScreen.ScreenType.Mypage_Top);
    }
    #endregion 次SCENE遷移

    /// <summary>
    /// program_idとlesson_idをQuery引継ぎ用に複合する
    /// </summary>
    /// <returns>packing id = (pid * Packing_Value) + l_id</returns>
    /// <param name="program_id">program_id.</param>
    /// <param name="lesson_id">lesson_id.</param>
    public static int Packing_ids (int program_id, int? lesson_id = null) {

        // A null lesson_id packs as 0, so Packing_ids(12) and Packing_ids(12, 0) both give 12000.
        int _lesson_id = lesson_id == null ? 0 : (int) lesson_id;

        // Example: program 12, lesson 5 gives 12 * 1000 + 5 = 12005.
        int packing_id = (program_id * PACKING_VALUE) + _lesson_id;
        return packing_id;
    }

    /// <summary>
    /// packing_id を lesson_id, program_id に分解する
    /// </summary>
    /// <returns>KV(key=id, value=id).</returns>
    /// <param name="packing_id">Packing identifier.</param>
    public static KeyValuePair<int, int> UnPacking_ids (int packing_id) {

        // Integer division and remainder undo Packing_ids: 12005 becomes key 12 and value 5.
        // Packed ids from program-only calls come back with lesson 0.
        int program_id = packing_id / PACKING_VALUE;
        int lesson_id = packing_id % PACKING_VALUE;
        KeyValuePair<int, int> kv = new KeyValuePair<int, int> (program_id, lesson_id);
        return kv;
    }

    #region 演目・種別・タブ・Pop等の取得
    /// <summary>
    /// 開催中特別演目がある場合で、特別演目用のpidがRequestに渡された場合はチケット情報をSetする
    /// </summary>
    /// <param name="program_id">Program_id.</param>
    public static void SetHeaderTicket (int program_id) {
        // Leaves the header unchanged when no StaticMenu instance exists.
        if (MonoSingleton<StaticMenu>.Instance == null) {
            return;
        }

        // Program id 0 stands for no program and always shows the Normal ticket.
        if (program_id == 0) {
            MonoSingleton<StaticMenu>.Instance.ChangeTicket (CommonHeaderManager.TicketType.Normal);
            return;
        }

        var m_program_object = SysMaster.GetProgramObject (program_id);

        // Only ProgramType.Event switches the ticket. EventSeason, EventVote, EventCamp and the
        // others fall to Normal.
        var isEvent = isPerformanceEvent (m_program_object.program_type);
        if (isEvent) {
            // The master team_type is cast straight to TicketType, so the numbers in team_type and
            // in TicketType must line up.
            var ticketType = (CommonHeaderManager.TicketType) m_program_object.team_type;
            MonoSingleton<StaticMenu>.Instance.ChangeTicket (ticketType);
        }
        else {
            MonoSingleton<StaticMenu>.Instance.ChangeTicket (CommonHeaderManager.TicketType.Normal);
        }

    }

    /// <summary>
    /// 特別演目か判定する
    /// </summary>
    /// <returns><c>true</c>, if performance event was ised, <c>false</c> otherwise.</returns>
    /// <param name="program_type">Program type.</param>
    static bool isPerformanceEvent (int program_type) {
        var _program_type = (Sys.ProgramType) program_type;
        // Any type other than Event, including the other event types, returns false.
        switch (_program_type) {
            case Sys.ProgramType.Event:
                return true;
        }
        return false;
    }

    /// <summary>
    /// プログラムタイプからTab
    /// </summary>
    /// <returns>各種Type.</returns>
    /// <param name="programType">Program type.</param>
    public static TabType GetTabType (int programType) {
        // Casts a raw master program_type and forwards to the enum overload.
        return GetTabType ((Sys.ProgramType) programType);
    }

    /// <summary>
    /// プログラムタイプからTabType
    /// </summary>
    /// <returns>各種Type.</returns>
    /// <param name="programType">Program type.</param>
    public static TabType GetTabType (Sys.ProgramType programType) {
        switch (programType) {
            case Sys.ProgramType.Normal:
                return TabType.Main;

            case Sys.ProgramType.Week:
                return TabType.Week;

            default:
                // Every type that is neither Normal nor Week goes to the Event tab, including
                // EventSeason, Etude and EventOuting. This is what getCountProgram counts for
                // IsEventClosed.
                return TabType.Event;
        }
    }

    /// <summary>
    /// ScreenTypeからTabType
    /// </summary>
    /// <returns>各種Type.</returns>
    /// <param name="screen">Screen.</param>
    public static TabType GetTabType (AppScreen.ScreenType screen) {
        // Screens other than the three acting tab screens fall back to Main.
        TabType tabType = TabType.Main;
        switch (screen) {
            case AppScreen.ScreenType.Acting_Main:
                tabType = TabType.Main;
                break;
            case AppScreen.ScreenType.Acting_Week:
                tabType = TabType.Week;
                break;
            case AppScreen.ScreenType.Acting_Event:
                tabType = TabType.Event;
                break;
        }
        return tabType;
    }

    /// <summary>
    /// 演目詳細表示種別
    /// 演目詳細ウィンドウを表示する前に、以下の判定結果用のEnumを返す
    /// </summary>
    public enum PopType : int {
        /// <summary>
        /// Explicit values keep the numbers stable if entries are reordered.
        /// </summary>
        OpenDigest = 1,
        OpenEventDigest = 2,
        OpenEmergencyDigest = 3,
        DigestByClearLesson = 4,
        DigestByRandomLesson = 5,
        OpenBattle = 6,
        OpenOutingAct = 7,
        CloseOutingAct = 8,
    }

    /// <summary>
    /// 演目選択画面のタブ種別
    /// </summary>
    public enum TabType : int {
        /// <summary>
        /// Explicit values keep the numbers stable if entries are reordered.
        /// </summary>
        Main = 0,
        Week = 1,
        Event = 2,
    }

    /// <summary>
    /// プログラム情報やイベント情報より、演目詳細を開く前に判定を行う
    /// </summary>
    /// <returns>PopType</returns>
    /// <param name="program_id">Program identifier.</param>
    public static PopType GetPopType (int program_id) {

        // This default is still returned for Week and any other type the switch does not list, and
        // for event programs whose performance type is neither Event nor Emergency.
        PopType popType = PopType.DigestByClearLesson;
        var m_program_object = SysMaster.GetProgramObject (program_id);
        switch ((Sys.ProgramType) m_program_object.program_type) {
            // オリジナル
            case Sys.ProgramType.Normal:
                // 1は演目が開催中
                var performanceObject = SysUser.GetProgramPerformanceObjectNormal (program_id);

                // A missing performance record counts as not showing.
                bool isPerformance = performanceObject != null && performanceObject.showing_flag == 1;
                popType = isPerformance ? PopType.OpenDigest : PopType.DigestByClearLesson;
                break;
            // 特別
            case Sys.ProgramType.Event:
            case Sys.ProgramType.EventSeason:
            case Sys.ProgramType.EventVote:
            case Sys.ProgramType.EventCamp:
                // Event, EventSeason, EventVote and EventCamp share one path: the user's event
                // record picks a performance, and that performance's master type picks the pop.
                var uProgramEventObj = SysUser.GetEventProgramObject (program_id);
                if (uProgramEventObj != null) {
                    // The master performance lookup uses the user record's program_id and
                    // performance_id. If that pair is missing from master data, reading
                    // performance_type throws.
                    var mProgramPerfomanceObj = SysMaster.GetProgramPerformanceObject (uProgramEventObj.program_id, uProgramEventObj.performance_id);
                    var dType = (Sys.DigestType) mProgramPerfomanceObj.performance_type;
                    // 特別ダイジェスト
                    if (dType == Sys.DigestType.Event) {
                        popType = PopType.OpenEventDigest;
                    }
                    // 緊急ダイジェスト
                    else if (dType == Sys.DigestType.Emergency) {
                        popType = PopType.OpenEmergencyDigest;
                    }

                } else {
                    // No user event record means no current performance, so a random lesson is
                    // offered instead.
                    popType = PopType.DigestByRandomLesson;
                }
                break;
            // エチュード
            case Sys.ProgramType.Etude:
                // ユーザデータは存在するか？
                var uProgramEtudeObj = SysUser.GetEventEtudeProgramObject (program_id);
                // ユーザーデータによる永続パラメータあり
                if (uProgramEtudeObj != null) {
                    // Any user etude record is enough for OpenBattle; nothing else about it is
                    // checked.
                    popType = PopType.OpenBattle;
                }
                // ユーザーデータによる永続パラメータなし
                else {
                    popType = PopType.DigestByRandomLesson;
                }
                break;
            // おでかけ
            case Sys.ProgramType.EventOuting:
                // Starts false so that a missing event master still queries the outing record,
                // using the false case.
                bool isAtWhile = false;
                var eventObj = SysMaster.GetEventObject (program_id);
                if (eventObj != null) {
                    // The event master is looked up with the program_id itself, and event_ed_flag
                    // == 1 picks which user outing record GetProgramOutingObject looks for.
                    isAtWhile = eventObj.event_ed_flag == 1;
                }

                // ユーザーデータによる永続パラメータあり
                var uProgramOutingObj = SysUser.GetProgramOutingObject (program_id, isAtWhile);
                if (uProgramOutingObj != null) {
                    popType = PopType.OpenOutingAct;
                }
                // ユーザーデータによる永続パラメータなし
                else {
                    popType = PopType.CloseOutingAct;
                }
                break;
        }

        // Exactly one PopType comes back for every program type; no branch returns null or throws
        // apart from failed master lookups.
        return popType;
    }

    /// <summary>
    /// 指定タブに表示される演目数を取得する
    /// </summary>
    /// <returns>The program count.</returns>
    /// <param name="tabType">TabType.</param>
    static int getCountProgram (TabType tabType) {
        // Counts entries in u_program order. A program listed twice in user data is counted twice.
        int count = 0;
        var uProgramList = SysUser.Instance.u_program;
        int l = uProgramList.Length;
        Log ("UProgramObject[]の出力");
        for (int i = 0; i < l; i++) {
            var uProgramObj = uProgramList[i];
            var mProgramObj = SysMaster.GetProgramObject (uProgramObj.program_id);
            Log ("uProgram.program_id:" + uProgramObj.program_id);
            // Programs missing from master data or with show_flag 0 are skipped rather than
            // counted.
            if (mProgramObj == null || mProgramObj.show_flag == 0) {
                Log ("uProgram.program_id:" + uProgramObj.program_id + "is Closed", "red");
            }
            else if (GetTabType (mProgramObj.program_type) == tabType) {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    /// プログラムIDから出現状態か判定する
    /// </summary>
    /// <returns><c>true</c>, if condition satisfaction was programed, <c>false</c> otherwise.</returns>
    /// <param name="program_id">Program identifier.</param>
    public static bool IsProgram(int program_id) {

        MProgramObject program = SysMaster.GetProgramObject(program_id);
        // Compares program_type with the literal 2 rather than a Sys.ProgramType value. Any other
        // type is shown on every day.
        if (program.program_type != 2) {
            // 曜日演目以外であれば無条件にtrue
            return true;
        }

        // 現在の曜日を取得する
        var weekDay =  AppUser.Date.DayOfWeek;
        // The Monday start value is always replaced, because the switch covers all seven DayOfWeek
        // values.
        Sys.ProgramWeekBit weekBit = Sys.ProgramWeekBit.Monday;
        switch (weekDay) {
            case DayOfWeek.Sunday: weekBit = Sys.ProgramWeekBit.Sunday; break;
            case DayOfWeek.Monday: weekBit = Sys.ProgramWeekBit.Monday; break;
            case DayOfWeek.Tuesday: weekBit = Sys.ProgramWeekBit.Tuesday; break;
            case DayOfWeek.Wednesday: weekBit = Sys.ProgramWeekBit.Wednesday; break;
            case DayOfWeek.Thursday: weekBit = Sys.ProgramWeekBit.Thursday; break;
            case DayOfWeek.Friday: weekBit = Sys.ProgramWeekBit.Friday; break;
            case DayOfWeek.Saturday: weekBit = Sys.ProgramWeekBit.Saturday; break;
        }

        // プログラムのweek_bitが本日の曜日ビットと一致するか判定する
        bool isOpeningDay = (long)program.week_bit == (int)weekBit;

        // 例外的に土日開催(week_bit = 65)の演目は、土曜・日曜のどちらでも開催中とする
        if (!isOpeningDay) {
            // The fallback runs only when the exact match failed. A program whose week_bit is 65
            // counts as open on both Saturday and Sunday; other multi-day week_bit values match no
            // day here.
            bool isSatSun = weekDay == DayOfWeek.Saturday || weekDay == DayOfWeek.Sunday;
            bool isSatSunProgram = program.week_bit == 65;
            if (isSatSun && isSatSunProgram) {
                return true;     
            }
        }

        // True only when week_bit equals today's single day bit.
        return isOpeningDay;
    }

    /// <summary>
    /// タブの中でのページ番号
    /// 1始まり
    /// </summary>
    /// <returns>The page number.</returns>
    /// <param name="program_id">Program identifier.</param>
    public static int GetPageNum (int program_id) {
        // Assumes the program exists in master data; a missing id throws on the next line.
        var m_program_object = SysMaster.GetProgramObject (program_id);
        int program_type = m_program_object.program_type;
        int pageNum = 0;

        // Walks u_program in stored order and counts shown programs of the same master type.
        // Example: entries A (type 1), B (type 2), C (type 1) give C page 2.
        for (int i = 0, l = SysUser.Instance.u_program.Length; i < l; i++) {
            var uProgramObj = SysUser.Instance.u_program[i];
            var mProgramObj = SysMaster.GetProgramObject (uProgramObj.program_id);
            if (mProgramObj != null && mProgramObj.program_type == program_type && mProgramObj.show_flag == 1) {
                pageNum++;
                // Stops at the first entry with the requested id. If the id is never found, the
                // result is the total number of matching entries, or 0 when there are none.
                if (uProgramObj.program_id == program_id) {
                    break;
                }
            }
            else if (mProgramObj == null) {
                // ユーザデータにあるプログラム情報が、マスタデータの、プログラムテーブルに存在しなかったとき。
                App.Assert ("ユーザーの演目情報がマスタデータの演目情報に存在しません。【ユーザー情報】→【演目】の演目ＩＤ" + uProgramObj.program_id + "を削除してください");
            }
        }

        return pageNum;
    }

    #endregion 演目・種別・タブ・Pop等の取得

    #region レッスン関連

    /// <summary>
    /// マスターのレッスンリスト。
    /// 演目フロー・ストレッチ・単体レッスンに使用する。
    /// </summary>
    public enum LessonType : int {
        /// <summary>
        /// 期間限定の単体レッスン・演目フロー以外のデータ
        /// </summary>
        Normal = 0,
        /// <summary>
        /// 期間限定の単体レッスン・演目フロー
        /// </summary>
        Daily = 1,
    }

    /// <summary>
    /// レッスン種別に一致するマスターのレッスンリストを取得する。
    /// 期間限定が終了しているレッスンは含めない。
    /// </summary>
    /// <returns>The master lesson list.</returns>
    /// <param name="program_id">演目プログラムID</param>
    /// <param name="lessonType"> LessonType.Normal / LessonType.Daily</param>
    public static List<MProgramLessonObject> GetMasterLessonList (int program_id, LessonType lessonType) {
        // Both lists are always built, whichever type is asked for; only the requested one is
        // returned.
        var m_program_lesson_list = SysMaster.GetProgramLessonObjectList (program_id);
        int m_program_lesson_list_count = m_program_lesson_list.Count;
        var normalLessonList = new List<MProgramLessonObject> ();
        var dailyLessonList = new List<MProgramLessonObject> ();
        // Expiry is judged against the server's latest execute date, not the device clock.
        var latestExecuteDate = SysRequest.StringToDate (Comm.ApiCommManager.Instance.DataStoreReader.LatestExecuteDate);

        for (int i = 0; i < m_program_lesson_list_count; i++) {
            var m_program_lesson_object = m_program_lesson_list[i];
            // 通常
            if (m_program_lesson_object.ed_date == null) {
                normalLessonList.Add (m_program_lesson_object);
            }
            // 期間限定
            else {
                var endDate = SysRequest.StringToDate (m_program_lesson_object.ed_date);
                // A dated lesson whose end is earlier than the latest execute date is dropped; an
                // end equal to that date still counts.
                if (endDate < latestExecuteDate) {
                    continue;
                }
                dailyLessonList.Add (m_program_lesson_object);
            }
        }

        switch (lessonType) {
            case LessonType.Normal:
                return normalLessonList;
            case LessonType.Daily:
                return dailyLessonList;
            default:
                // Any LessonType value outside the two listed falls back to the Normal list.
                return normalLessonList;
        }
    }

    /// <summary>
    /// レッスンリストの情報をとり、左："ミッションクリア数"／"全ミッション数"、右："熟練度合計"／"熟練度最大合計"　として、
    /// その比率を求める。
    /// </summary>
    /// <returns>The lesson status number pair.</returns>
    /// <param name="program_id">演目プログラムID</param>
    /// <param name="lessonType"> LessonType.Normal / LessonType.Daily</param>
    public static KeyValuePair<int, int> GetLessonStatusNumPair (int program_id, LessonType lessonType) {
        var m_program_lesson_list = GetMasterLessonList (program_id, lessonType);
        int m_program_lesson_list_count = m_program_lesson_list.Count;
        // An empty list returns (0, 0) before any division.
        if (m_program_lesson_list_count == 0) {
            return new KeyValuePair<int, int> (0, 0);
        }

        // ミッション
        int m_all_mission_count = 3 * m_program_lesson_list_count;
        int u_all_mission_count = 0;

        // 熟練度
        int m_all_learning_count = 100 * m_program_lesson_list_count;
        int u_all_learning_count = 0;

        for (int i = 0; i < m_program_lesson_list_count; i++) {
            var m_program_lesson_object = m_program_lesson_list[i];
            var u_program_lesson_object = SysUser.GetProgramLessonObject (m_program_lesson_object.program_id, m_program_lesson_object.lesson_id);
            // Lessons the user has no record for add nothing to the numerators but still count in
            // both denominators.
            if (u_program_lesson_object == null) {
                continue;
            }

            // The flags are added as numbers, so each cleared mission must be stored as 1.
            u_all_mission_count += u_program_lesson_object.mission1_clear_flag;
            u_all_mission_count += u_program_lesson_object.mission2_clear_flag;
            u_all_mission_count += u_program_lesson_object.mission3_clear_flag;

            u_all_learning_count += u_program_lesson_object.learning;

            Log ("(program_id/lesson_id) : " + m_program_lesson_object.program_id + "/" + m_program_lesson_object.lesson_id);
            Log ("熟練度追加 : " + u_program_lesson_object.learning);
        }

        int mission_num = 0;
        int learning_num = 0;

        if (m_all_mission_count != 0) {
            // Integer percentages that truncate. Example: 2 lessons with 3 of 6 missions cleared
            // give 3*100/6 = 50; learning 80 + 30 = 110 of 200 gives 55.
            mission_num = (u_all_mission_count * 100 / m_all_mission_count);
        }
        if (m_all_learning_count != 0) {
            learning_num = (u_all_learning_count * 100 / m_all_learning_count);
        }

        Log ("{program_id/LessonType} = " + string.Format ("{0}/{1}", program_id, lessonType.ToString ()));
        Log ("ミッション{分子/分母} = " + string.Format ("{0}/{1}", u_all_mission_count, m_all_mission_count));
        Log ("熟練度{分子/分母} = " + string.Format ("{0}/{1}", u_all_learning_count, m_all_learning_count));

        // Key is the mission percentage and value is the learning percentage, each 0 to 100 while
        // flags stay 0/1 and learning stays within 100.
        return new KeyValuePair<int, int> (mission_num, learning_num);
    }

    /// <summary>
    /// 開放中道順%と開放している道順最近表示数を取得する
    /// Pair<%, Num>
    /// </summary>
    /// <returns>The spot release rate number pair.</returns>
    /// <param name="event_id">Event identifier.</param>
    public static KeyValuePair<int, int> GetSpotReleaseRateNumPair (int event_id) {
        // The value side of the pair is this fixed 4, whatever the event.
        const int DISPLAY_NUM = 4;

        var event_outing_spot_list = SysUser.GetEventOutingSpotList (event_id);
        int count = event_outing_spot_list.Count;
        // The key is the raw number of entries in the user's outing spot list for this event; no
        // rate is computed here.
        return new KeyValuePair<int, int> (count, DISPLAY_NUM);
    }

    /// <summary>
    /// コンティニューに設定されている演目のレッスン種別を返却する
    /// </summary>
    /// <returns>The object type.</returns>
    public static LessonType? GetContinueObjectType () {
        // Returns null when there is no continue entry, so callers must tell "no continue" apart
        // from Normal.
        if (ContinueObject != null) {
            int program_id = ContinueObject.program_id.Value;
            int lesson_id = ContinueObject.lesson_id.Value;
            // Assumes the continue ids exist in master lesson data; a missing pair makes the
            // ed_date read throw.
            var m_program_lesson_object = SysMaster.GetProgramLessonObject (program_id, lesson_id);
            // 期間限定
            if (m_program_lesson_object.ed_date != null) {
                // Daily is chosen from the presence of ed_date alone. Unlike GetMasterLessonList,
                // this does not check whether the lesson has already ended.
                return LessonType.Daily;
            }
            // 通常
            else {
                return LessonType.Normal;
            }
        } else {
            return null;
        }
    }
    #endregion レッスン関連

    #region ソート・フィルタ状態の保持

    /// <summary>
    /// ソート/フィルター状態を取得
    /// </summary>
    /// <returns>The filter enum list.</returns>
    public static List<Enum> GetFilterEnumList () {
        // Nothing stored (first use, or after DeleteGlobalData) falls through to the defaults
        // below.
        var obj = AppGlobalManager.GetObject (KEY_FILTER_STATE, null);
        if (obj == null) {
            // 初期状態は全てを返す
            return new List<Enum> () { Sys.Filter.Act.All, Sys.Filter.Class.All };
        }
        // The stored object is cast back to List<Enum>, so SetFilterEnumList must be the only
        // writer of this key.
        return (List<Enum>) obj;
    }

    /// <summary>
    /// ソート/フィルター状態を保持I
    /// </summary>
    /// <param name="enumList">Enum list.</param>
    public static void SetFilterEnumList (List<Enum> enumList) {
        AppGlobalManager.SetObject (KEY_FILTER_STATE, enumList);
    }

    /// <summary>
    /// 上下どちらのArrowTypeか取得
    /// </summary>
    public static CommonSortButtonSet.ArrowType GetArrowType () {
        // With nothing saved, the value 1 is cast to ArrowType as the default direction.
        var sortNum = AppGlobalManager.GetInt (KEY_SORT_STATE, 1);
        var arrowType = (CommonSortButtonSet.ArrowType) sortNum;
        return arrowType;
    }

    /// <summary>
    /// 上下どちらのArrowTypeが選択されているか保存
    /// </summary>
    public static void SetArrowType (CommonSortButtonSet.ArrowType arrowType) {
        // Stored as an int, so GetArrowType casts it back.
        AppGlobalManager.SetInt (KEY_SORT_STATE, (int) arrowType);
    }

    /// <summary>
    /// ソート・フィルターの状態を削除
    /// </summary>
    public static void DeleteGlobalData () {
        // After this, GetFilterEnumList and GetArrowType return their defaults.
        AppGlobalManager.DeleteObject (KEY_FILTER_STATE);
        AppGlobalManager.DeleteInt (KEY_SORT_STATE);
    }

    /// <summary>
    /// 引数のenumListに合致するprogram_id一覧を取得する
    /// </summary>
    /// <returns>The program ids.</returns>
    /// <param name="enumList">Enum list.</param>
    public static List<int> Get_program_ids (List<Enum> enumList) {

        List<int> act_program_ids = new List<int> ();
        List<int> class_program_ids = new List<int> ();

        // Each Act value adds its matching ids to one list and each Class value to another; enums
        // of any other type are ignored.
        for (int i = 0, l = enumList.Count; i < l; i++) {
            var _enum = enumList[i];
            var enum_type = _enum.GetType ();
            if (enum_type == typeof (Sys.Filter.Act)) {
                act_program_ids.AddRange (get_program_ids_act ((Sys.Filter.Act) _enum));
            }
            if (enum_type == typeof (Sys.Filter.Class)) {
                class_program_ids.AddRange (get_program_ids_class ((Sys.Filter.Class) _enum));
            }
        }

        // Keeps the Act matches that also appear among the Class matches, in master order. With no
        // Act or no Class value in the list the result is empty. Overlapping Act values such as
        // All plus one section make that section's ids appear twice.
        return act_program_ids.FindAll (class_program_ids.Contains);
    }
    /// <summary>
    /// Act種別に一致するprogram_id一覧を取得する
    /// </summary>
    /// <returns>The i ds_act.</returns>
    /// <param name="type">Filter.Act.</param>
    static List<int> get_program_ids_act (Sys.Filter.Act actType) {
        Func<MProgramObject, bool> judgeMProgram = (m_program) => {
            // Matches when section_id equals the enum's number, and Act.All matches every program.
            return ((int) m_program.section_id == (int) actType || actType == Sys.Filter.Act.All);
        };
        return get_program_ids (judgeMProgram);
    }

    /// <summary>
    /// Class種別に一致するprogram_id一覧を取得する
    /// </summary>
    /// <returns>The ids class.</returns>
    /// <param name="type">Filter.class.</param>
    static List<int> get_program_ids_class (Sys.Filter.Class teamType) {
        Func<MProgramObject, bool> judgeMProgram = (m_program) => {
            // Matches on team_type the same way, and Class.All matches every program.
            return ((int) m_program.team_type == (int) teamType || teamType == Sys.Filter.Class.All);
        };
        return get_program_ids (judgeMProgram);
    }

    /// <summary>
    /// 指定した条件に一致するprogram_id一覧を取得する
    /// </summary>
    /// <returns>The ids.</returns>
    /// <param name="judgeMProgram">Judge m program.</param>
    static List<int> get_program_ids (Func<MProgramObject, bool> judgeMProgram) {
        var program_ids = new List<int> ();
        // Scans the whole master program table, including programs the user does not have and
        // unshown ones; no show_flag filter applies here.
        for (int i = 0, l = SysMaster.Instance.m_program.Length; i < l; i++) {
            var m_program = SysMaster.Instance.m_program[i];
            if (judgeMProgram (m_program)) {
                program_ids.Add (m_program.program_id);
            }
        }
        return program_ids;
    }

    /// <summary>
    /// メインウインドウ(＝TOP画面)に適用されている、フィルター・ソート状態の演目一覧を取得する。
    /// </summary>
    /// <returns>The program ids in main window.</returns>
    public static List<int> GetProgramIds_inMainWindow () {
        // With the default filter (Act.All and Class.All) this returns every master program id.
        List<Enum> enumList = GetFilterEnumList ();
        return Get_program_ids (enumList);
    }
    #endregion ソート・フィルタ状態の保持

    #region 演目選択画面

    /// <summary>
    /// 与えられたプログラムのレッスンリストを、ステータス順にソートして返す。
    /// 1. 遊戯中のレッスン
    /// 2. 未了レッスン(期間限定、出現期限が近い順)
    /// 3. 未了レッスン(期間限定以外)
    /// 4. クリア済みレッスン(期間限定)
    /// 5. クリア済みレッスン(期間限定以外)
    /// 期間限定が終了しているレッスンは含めない。
    /// lesson_idをリストにして返す
    /// </summary>
    /// <returns>The sorted lesson list.</returns>
    /// <param name="program_id">Program_id.</param>
    public static List<int> GetSortedLessonList (int program_id) {
        List<int> orderLessons = new List<int> ();
        List<int> notClearedPeriodLimitLesson = new List<int> ();  // 未了, あり
        List<int> notClearedLesson = new List<int> (); // 未了, なし
        List<int> clearedPeriodLimitLesson = new List<int> ();// クリア済み、あり
        List<int> clearedLesson = new List<int> ();// クリア済み、なし

        // Read once so every lesson in the loop is compared against the same continue entry.
        var continue_object = ContinueObject;
        var lesson_list = SysMaster.GetProgramLessonObjectList (program_id);
        for (int i = 0, l = lesson_list.Count; i < l; i++) {
            MProgramLessonObject mLessonObj = lesson_list[i];
            int lesson_id = mLessonObj.lesson_id;
            var uLesson = SysUser.GetProgramLessonObject (program_id, lesson_id);

            // 遊戯中のレッスン
            if (continue_object != null &&
                program_id == continue_object.program_id.GetValueOrDefault () && continue_object.program_id != null &&
                lesson_id == continue_object.lesson_id.GetValueOrDefault () && continue_object.lesson_id != null) {

                orderLessons.Add (continue_object.lesson_id.Value);
                continue;
            }

            // フラグ判定
            bool isClearLesson = uLesson != null && uLesson.lesson_clear_flag == 1;
            bool isPeriodLimit = mLessonObj.ed_date != null;
            // 期間限定が終了しているレッスンは非表示にする
            if (isPeriodLimit) {
                var endDate = SysRequest.StringToDate (mLessonObj.ed_date);
                var latestExecuteDate = SysRequest.StringToDate (Comm.ApiCommManager.Instance.DataStoreReader.LatestExecuteDate);
                if (endDate < latestExecuteDate) {
                    continue;
                }
            }

            // 未了, あり
            if (!isClearLesson && isPeriodLimit) {
                notClearedPeriodLimitLesson.Add (lesson_id);
            }
            // 未了, なし
            else if (!isClearLesson && !isPeriodLimit) {
                notClearedLesson.Add (lesson_id);
            }
            // クリア済み、あり
            else if (isClearLesson && isPeriodLimit) {
                clearedPeriodLimitLesson.Add (lesson_id);
            }
            // クリア済み、なし
            else if (isClearLesson && !isPeriodLimit) {
                clearedLesson.Add (lesson_id);
            }
        }

        // 期限の近いものから並び替える
        Comparison<int> compari = (A, B) => {
            var endObjA = SysMaster.GetProgramLessonObject (program_id, A);
            var endObjB = SysMaster.GetProgramLessonObject (program_id, B);

            DateTime dateA = SysRequest.StringToDate (endObjA.ed_date);
            DateTime dateB = SysRequest.StringToDate (endObjB.ed_date);
            TimeSpan diff = dateA - dateB;
            return (int) diff.TotalMinutes;
        };
        // Only unfinished dated lessons are re-sorted; the other buckets keep master lesson order.
        notClearedPeriodLimitLesson.Sort (compari);

        // Final order: the lesson in progress, then unfinished dated, unfinished open-ended,
        // finished dated and finished open-ended lessons.
        orderLessons.AddRange (notClearedPeriodLimitLesson);
        orderLessons.AddRange (notClearedLesson);
        orderLessons.AddRange (clearedPeriodLimitLesson);
        orderLessons.AddRange (clearedLesson);

        return orderLessons;
    }

    #endregion
}
