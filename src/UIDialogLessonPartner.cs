/*
 * Opens the lesson partner dialog. It caches UIDialogLessonPartnerMain on first use, refreshes it
 * for the program and lesson, and then calls base.In.
 */
using UnityEngine;
using PrideRia;
using Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo;
using Api = Comm.Core.Api;

public class UIDialogLessonPartner : UIDialog
{
    private UIDialogLessonPartnerMain m_main;

    public void In(int programId, int lessonId)
    {
        if(m_main == null)
        {
            m_main = ui.GetComponent<UIDialogLessonPartnerMain>();
        }

        m_main.Refresh(programId, lessonId, TagName);

        base.In();
    }

}
