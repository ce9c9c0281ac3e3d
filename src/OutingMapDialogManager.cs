/*
 * Lazily created singleton that opens the outing map's dialogs: stop lesson, lesson partner,
 * reward list and reward item. Each dialog is built on first use and cached on the instance, so
 * later calls reuse it with new arguments. deleteInstance drops the instance, and with it every
 * cached dialog. The stop lesson dialog is bound once to two forwarding handlers, which call
 * whichever delegates the latest InStopLessonDialog stored. The reward item dialog is rebuilt
 * whenever its item or finish delegate changes.
 */
using System;
using UnityEngine;

/// <summary>
/// おでかけスポット選択画面ダイアログを実装するクラスです。
/// </summary>
public class OutingMapDialogManager
{
    private static OutingMapDialogManager m_instance = null;

    // ==========================================================
    // Constructor
    // ==========================================================
    private OutingMapDialogManager()
    {
        // 何もしない
    }

    // ==========================================================
    // Property
    // ==========================================================
    public static OutingMapDialogManager Instance
    {
        get
        {
            if (m_instance == null)
            {
                m_instance = new OutingMapDialogManager();
            }

            return m_instance;
        }
    }

    // ==========================================================
    // Public function
    // ==========================================================
    public static void deleteInstance()
    {
        m_instance = null;
    }

    // ==========================================================
    // Private function
    // ==========================================================
    private void OnDestroy()
    {
        if (System.Object.ReferenceEquals(m_instance, this))
        {
            m_instance = null;
        }
    }


    // ============================================================
    // Dialog
    // ============================================================
    UIDialogStopLesson m_stopLessonDialog;
    Action m_destructLessonDel;
    Action m_resumeLessonDel;
    public void InStopLessonDialog(int program_id, int lesson_id, Action destructLesson, Action resumeLesson, string tagName = "OutingMap")
    {
        if (m_stopLessonDialog == null)
        {
            // The tag name is used only when the dialog is first created; later calls with another
            // tag reuse the existing dialog.
            m_stopLessonDialog = UIDialogManager.CreateStopLesson(onDestructLesson, onResumeLesson, tagName);
        }

        // Stored after creation and before In, so the forwarding handlers call this call's
        // delegates.
        m_destructLessonDel = destructLesson;
        m_resumeLessonDel = resumeLesson;
        m_stopLessonDialog.In(program_id, lesson_id);
    }

    /// <summary>
    /// Ignores the passed GameObject and runs the delegate stored by the latest InStopLessonDialog,
    /// if there is one.
    /// </summary>
    void onDestructLesson(GameObject go)
    {
        if (m_destructLessonDel != null)
        {
            m_destructLessonDel();
        }
    }

    void onResumeLesson(GameObject go)
    {
        if (m_resumeLessonDel != null)
        {
            m_resumeLessonDel();
        }
    }

    UIDialogLessonPartner m_lessonPartnerDialog;
    public void InLessonPartnerDialog(int program_id, int lesson_id, string tagName = "OutingMap")
    {
        if (m_lessonPartnerDialog == null)
        {
            // Created once with the first tag name; later calls only pass new program and lesson
            // ids.
            m_lessonPartnerDialog = UIDialogManager.CreateLessonPartner(App.UI.Front, tagName, null);
        }
        
        m_lessonPartnerDialog.In(program_id, lesson_id);
    }

    UIDialogRewardList m_rewardListDialog;
    public void InRewardListDialog(Sys.OutingSpot spot, string tagName = "OutingMap")
    {
        if (m_rewardListDialog == null)
        {
            // Built with the event id current at first use; later calls only pass a new spot.
            m_rewardListDialog = UIDialogManagerEvent.CreateGetEventRewardList(AppScene<AppSceneOutingMap>.Instance.EventId, null, App.UI.Front, tagName);
        }

        m_rewardListDialog.InOutingMap(spot, null, null);
    }
    
    UIDialogReward m_rewardDialog;
    Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject m_rewardItemInfo;
    Action m_rewardFinishDel;
    public void InRewardItemDialog(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject itemInfo, Action finishDel = null, string tagName = "OutingMap")
    {
        // Title, item and finishDel are bound when the dialog is created; the dialog is created
        // again whenever the item or finishDel differs from the ones it was built with.
        if (m_rewardDialog == null || !System.Object.ReferenceEquals(m_rewardItemInfo, itemInfo) || m_rewardFinishDel != finishDel)
        {
            m_rewardItemInfo = itemInfo;
            m_rewardFinishDel = finishDel;
            // The title is fixed; only the item type and count come from itemInfo.
            string title = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Dialog_Title18);
            m_rewardDialog = UIDialogManager.CreateReward(title, itemInfo.type, itemInfo.num, null, finishDel, App.UI.Front, tagName);
        }

        m_rewardDialog.In(null, null);
    }
}
