/*
 * Wraps a work-type actor selection dialog that is created on first use and reports the chosen
 * card unit number through ClickEvent. In builds the dialog if needed, refreshes its scroll
 * camera, adjusts the number and opens the dialog. create keeps the dialog and its scroll view
 * together and leaves the dialog inactive until In opens it.
 */
using System;

using Comm.Core.Api.GenericObjects.Master.MEventBoostCard;

using UnityEngine;

using static Sys;

public class ArbeitUnitSelDialogMember
{
    private UIDialogSelectActorArbeit m_dialog;
    private UIDialogScrollView m_scrollView;
    private String m_tagName;

    public Action<long> ClickEvent;
    public ArbeitUnitSelDialogMember(string tagName_)
    {
        m_tagName = tagName_;
    }

    public void In(long cardUnitNo_)
    {
        if (m_dialog == null)
        {
            create();
        }
        m_scrollView.scrollViewCamera.Refresh(true);

        // カードアクターを外している場合はダイアログ側の初期位置が反応しないので値を交換.
        long noEquip = cardUnitNo_;

        // Any value below 1 is replaced, so 0 becomes -1 while 5 is passed through unchanged.
        if (noEquip < 1) noEquip = -1;

        m_dialog.In(noEquip,
            UnitType.Work,
            0,
            (obj) =>
            {
                // The scroll camera is refreshed once before opening and again when the dialog's
                // callback fires.
                m_scrollView.scrollViewCamera.Refresh(true);
            }, null, false, null, false);
    }

    private void create()
    {
        if (m_dialog != null)
        {
            UnityEngine.Object.Destroy(m_dialog.gameObject);
            m_dialog = null;
        }

        // The selection callback calls ClickEvent with no null check, so ClickEvent must be
        // assigned before the user picks a unit; the second callback is empty.
        m_dialog = UIDialogManager.CreateSelectActorArbeit(
            selectCardUnitNo_ =>
            {
                ClickEvent((long)selectCardUnitNo_);
            },
            () =>
            {
            },
            App.UI.Front,
            m_tagName);
        m_scrollView = m_dialog.ui.GetComponent<UIDialogScrollView>();
        // The dialog starts inactive; the later m_dialog.In call opens it.
        m_dialog.gameObject.SetActive(false);
    }
}
