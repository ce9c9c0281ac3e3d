/*
 * Shows a confirmation text naming a program and lesson, and rebuilds the label only when the pair
 * differs from the last one shown.
 */
using UnityEngine;
using System;

public class UIDialogStopLesson : UIDialog
{
    private int? m_programId;
    private int? m_lessonId;

    public void In(int program_id, int lesson_id)
    {
        if(m_programId == null || m_lessonId == null || m_programId != program_id || m_lessonId != lesson_id)
        {
            // Players of rank 55 or above get the Text08 format and lower ranks get Text02; both
            // are filled with the program name and then the lesson name.
            string formatUnit   = AppUser.Rank >= 55 ?
                SysString.GetActing(FixedStringAppStringActing.ID.Ac_Dialog_Text08) : 
                SysString.GetActing(FixedStringAppStringActing.ID.Ac_Dialog_Text02);

            Comm.Core.Api.GenericObjects.Master.MProgram.MProgramObject programObject = SysMaster.GetProgramObject(program_id);
            Comm.Core.Api.GenericObjects.Master.MProgramLesson.MProgramLessonObject lessonObject = SysMaster.GetProgramLessonObject(program_id, lesson_id);

            string programName  = SysString.GetD_Program(programObject.program_name_id);    // クールダンス
            string lessonName   = SysString.GetD_Lesson(lessonObject.lesson_name_id);      // ていばんレッスン
            UILabel label       = ui.GetComponent<UIDialogText>().label;
            label.text          = String.Format(formatUnit, programName, lessonName);

            // Caching the pair after the label is set lets repeat calls with the same ids just
            // reopen the dialog.
            m_programId = program_id;
            m_lessonId = lesson_id;
        }

        base.In();
    }
}
