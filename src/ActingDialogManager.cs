/*
 * Owns the Acting screen's modal dialogs and opens them on request: stop-lesson, event-ended,
 * event-condition, closed-lesson, the lesson-schedule web view and the program filter. Each dialog
 * is created on its first request and kept in a field. Later calls only refresh what varies and
 * call In again. Callbacks that can change between calls are kept in fields and read through
 * delegates bound once at creation, so the dialog runs the most recent ones.
 */
using System.Collections.Generic;
using UnityEngine;

public class ActingDialogManager : MonoSingleton<ActingDialogManager>
{
    private UIDialogStopLesson m_stopLessonDialog;
    private System.Action m_destructLesson;
    private System.Action m_resumeLesson;

    /// <summary>
    /// The actions are stored before the dialog may be created, so the delegates bound at creation
    /// always call the actions from the latest request. tagName takes effect only on the first
    /// call, when the dialog is created.
    /// </summary>
    public void InStopLessonDialog(int program_id, int lesson_id, System.Action destructLesson, System.Action resumeLesson, string tagName)
    {
        m_destructLesson = destructLesson;
        m_resumeLesson = resumeLesson;

        if (m_stopLessonDialog == null)
        {
            m_stopLessonDialog = UIDialogManager.CreateStopLesson(destructLessonDel, resumeLessonDel, tagName);
        }

        m_stopLessonDialog.In(program_id, lesson_id);
    }

    /// <summary>
    /// Ignores the GameObject argument and does nothing when no action was given. The same holds
    /// for resumeLessonDel.
    /// </summary>
    private void destructLessonDel(GameObject go)
    {
        if (m_destructLesson != null)
        {
            m_destructLesson();
        }
    }

    private void resumeLessonDel(GameObject go)
    {
        if (m_resumeLesson != null)
        {
            m_resumeLesson();
        }
    }

    private UIDialogSimple m_endEventDialog;
    private UIDialogSimple m_closeDialog;
    public void InEndEventDialog()
    {
        if (m_endEventDialog == null)
        {
            // A single close button that only plays the dialog out.
            m_endEventDialog = UIDialogManager.CreateSimple_LMi(
                UIDialog.Icon.Caution,
                SysString.GetActing(FixedStringAppStringActing.ID.Ac_Dialog_Title03),
                SysString.GetActing(FixedStringAppStringActing.ID.Ac_Dialog_Text03),
                SysString.Close,
                go => { m_endEventDialog.Out(null, null); },
                App.UI.Front, "Acting"
            );
        }

        m_endEventDialog.In(null, null);
    }

    private UIDialogSimple m_endConditionEventDialog;
    private System.Action jumpDel;
    /// <summary>
    /// jump is stored before creation for the same reason as the lesson actions, so every call's
    /// jump is the one that runs.
    /// </summary>
    public void InConditionEventDialog(System.Action jump)
    {
        jumpDel = jump;
        if (m_endConditionEventDialog == null)
        {
            // The close button only dismisses the dialog. The second button passes Out a callback
            // that invokes jumpDel, so the jump is tied to the dialog's out step rather than to
            // the press itself.
            m_endConditionEventDialog = UIDialogManager.CreateSimple_Ne_Po(
                UIDialog.Icon.Caution,
                SysString.GetActing(FixedStringAppStringActing.ID.Ac_Dialog_Title04),
                SysString.GetActing(FixedStringAppStringActing.ID.Ac_Dialog_Text04),
                SysString.Close,
                go => { m_endConditionEventDialog.Out(null, null); },
                SysString.GetCommon(FixedStringAppStringCmn.ID.ToRookieChallenge),
                go => { m_endConditionEventDialog.Out(outGo => { if (jumpDel != null) { jumpDel(); } }, null); },
                App.UI.Front, "Acting"
            );
        }

        m_endConditionEventDialog.In(null, null);
    }

    public void InClosedLesson()
    {
        if (m_closeDialog == null)
        {
            m_closeDialog = UIDialogManager.CreateSimple_Mi(
                UIDialog.Icon.Caution,
                SysString.GetActing(FixedStringAppStringActing.ID.Ac_Dialog_Title05),
                SysString.GetActing(FixedStringAppStringActing.ID.Ac_Dialog_Text05),
                SysString.Close,
                go => { m_closeDialog.Out(null, null); },
                App.UI.Front, "Acting"
            );
        }

        m_closeDialog.In(null, null);
    }

    private UIDialogWebView m_dialogWebView;
    public void InWebViewLessonSchedule(int event_id)
    {
        if (m_dialogWebView == null)
        {
            m_dialogWebView = UIDialogManager.CreateWebViewParameter(null, UIDialog.ParameterType.EventVote, AppWebViewManager.Instance.dailyLessonURL, event_id, "Acting");
        }
        // The dialog keeps the event_id given at creation. Each call therefore resets the title
        // and rebuilds the URL for the current event_id before opening.
        m_dialogWebView.title.label.text = SysString.GetActing(FixedStringAppStringActing.ID.Ac_LessonSchedule);

        string frefURL = m_dialogWebView.GetUrlParameter(UIDialog.ParameterType.EventVote, AppWebViewManager.Instance.dailyLessonURL, event_id);
        m_dialogWebView.Additional(frefURL);

        m_dialogWebView.In(null, null);
    }

    private UIDialogFilterScroll m_filterDialog;
    /// <summary>
    /// finishDel is handed to the dialog only when it is created, so the first caller's delegate is
    /// the one bound. The enum list is reloaded from ActingUtil on every open.
    /// </summary>
    public void InFilterDialog(System.Action<List<System.Enum>> finishDel)
    {
        if (m_filterDialog == null)
        {
            m_filterDialog = UIDialogManager.CreateFilterScroll(
                UIDialog.Window.Large,
                SysString.GetActing(FixedStringAppStringActing.ID.Ac_Dialog_Title06),
                GetFilterDialogState(),
                finishDel,
                App.UI.Front,
                "Acting"
            );
        }

        m_filterDialog.SetEnumList(ActingUtil.GetFilterEnumList());
        m_filterDialog.In(null, null);
    }

    /// <summary>
    /// Builds two filter groups, act and class. In each group the All button is the only one
    /// constructed with true, and null entries sit between the real buttons in each array.
    /// </summary>
    private UIDialogFilterScroll.State GetFilterDialogState()
    {
        UIDialogFilterScroll.State.Item.Button Act1 = new UIDialogFilterScroll.State.Item.Button(Sys.Filter.Act.Act1, SysString.ActNum01, false);
        UIDialogFilterScroll.State.Item.Button Act2 = new UIDialogFilterScroll.State.Item.Button(Sys.Filter.Act.Act2, SysString.ActNum02, false);
        UIDialogFilterScroll.State.Item.Button ActAll = new UIDialogFilterScroll.State.Item.Button(Sys.Filter.Act.All, SysString.All, true);

        UIDialogFilterScroll.State.Item.Button Class_Spring = new UIDialogFilterScroll.State.Item.Button(Sys.Filter.Class.Spring, SysString.ClassSpring, false);
        UIDialogFilterScroll.State.Item.Button Class_Summer = new UIDialogFilterScroll.State.Item.Button(Sys.Filter.Class.Summer, SysString.ClassSummer, false);
        UIDialogFilterScroll.State.Item.Button Class_Autumn = new UIDialogFilterScroll.State.Item.Button(Sys.Filter.Class.Autumn, SysString.ClassAutumn, false);
        UIDialogFilterScroll.State.Item.Button Class_Winter = new UIDialogFilterScroll.State.Item.Button(Sys.Filter.Class.Winter, SysString.ClassWinter, false);
        UIDialogFilterScroll.State.Item.Button Class_All = new UIDialogFilterScroll.State.Item.Button(Sys.Filter.Class.All, SysString.All, true);

        UIDialogFilterScroll.State state = new UIDialogFilterScroll.State
                                          (
                                              new[]
                                              {
                                                  new UIDialogFilterScroll.State.Item
                                                  (
                                                      typeof(Sys.Filter.Act),
                                                      SysString.Act,
                                                      1,
                                                      true,
                                                      true,
                                                      new[]
                                                      {
                                                          Act1, Act2, null, ActAll
                                                      }
                                                  ),
                                                  new UIDialogFilterScroll.State.Item
                                                  (
                                                      typeof(Sys.Filter.Class),
                                                      SysString.ClassType,
                                                      2,
                                                      true,
                                                      true,
                                                      new[]
                                                      {
                                                          Class_Spring, Class_Summer, null, null, Class_Autumn, Class_Winter, null, Class_All
                                                      }
                                                  )
                                              }
                                          );

        return state;
    }
}
