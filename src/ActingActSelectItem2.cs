/*
 * Shows one selectable program row that combines a digest or etude status panel with two lesson
 * panels, one for the normal course and one for daily lessons. Init looks up the program's master
 * record once and passes it to the StatusDigest and to both StatusLesson instances. Each panel
 * then picks its labels and toggles child objects from master data, user data and ActingUtil. A
 * click on the row's collider clears the NEW markers on both lesson panels, plays the click cue
 * and then forwards the program id to the caller's handler.
 */
using Comm.Core.Api.GenericObjects.Master.MProgram;
using System;
using System.Diagnostics.CodeAnalysis;
using UnityEngine;

[SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable", Justification = "MonoBehaviour")]
public class ActingActSelectItem2 : MonoBehaviour
{
    [SerializeField]
    private GameObject m_rootFilter;

    [SerializeField]
    private UILabel m_labelDigest;

    [SerializeField]
    private BoxCollider m_collider;

    [SerializeField]
    private StatusDigest m_digestStatus01;

    [SerializeField]
    private StatusLesson m_lessonStatus01;

    [SerializeField]
    private StatusLesson m_lessonStatus02;

    /// <summary>
    /// Set by Init. The owning window reads it to report the centred row's program and to locate
    /// rows.
    /// </summary>
    public int ProgramID { get; set; }

    public void Init(int program_id, Action<int> onClick)
    {
        ProgramID = program_id;

        MProgramObject obj = SysMaster.GetProgramObject(program_id);

        // The handler is assigned, not added, so calling Init again rebinds the row instead of
        // stacking handlers. The NEW markers are cleared before onClick runs, so the caller sees
        // the row already marked as seen.
        UIEventListener.Get(m_collider.gameObject).onClick = delegate
        {
            hideNew();
            AppBasicCueSheet instance = MonoSingleton<AppBasicCueSheet>.Instance;
            instance.ClickPlay();
            if (onClick != null)
            {
                onClick(program_id);
            }
        };

        // Init expects program_id to have a master record, because obj is dereferenced here and
        // handed to all three panels.
        string str = SysString.GetD_Program(obj.program_name_id);
        m_labelDigest.text = str;

        m_digestStatus01.Init(program_id, obj);
        // The same program drives both lesson panels. The third argument selects the normal course
        // (false) or the daily branch (true).
        m_lessonStatus01.Init(program_id, obj, false);
        m_lessonStatus02.Init(program_id, obj, true);
    }

    private void hideNew()
    {
        m_lessonStatus01.EnableNew(false);
        m_lessonStatus02.EnableNew(false);
    }

    [Serializable]
    public class StatusDigest
    {
        [SerializeField]
        private UILabel m_labelDigestType;

        [SerializeField]
        private UILabel m_labelDigestStatus;

        [SerializeField]
        private GameObject m_rootFilter;

        private void enableFilter(bool enable)
        {
            m_rootFilter.SetActive(enable);
        }

        private void setTypeLabel(string str)
        {
            m_labelDigestType.text = str;
        }

        private void setStatusLabel(string str)
        {
            m_labelDigestStatus.text = str;
        }

        /// <summary>
        /// Picks a type id and a status id from program_type and the program's pop type, then shows
        /// the filter for the two off states. For example, program_type 5 with pop type OpenBattle
        /// gives Etude and Ac_EtudeOn with no filter, while any other program_type with OpenBattle
        /// gives Digest and Ac_Suspend with the filter shown.
        /// </summary>
        public void Init(int program_id, MProgramObject mProgramObject)
        {
            ActingUtil.PopType popType = ActingUtil.GetPopType(program_id);

            // Both defaults are overwritten on every path below.
            FixedStringAppStringCmn.ID t_id = FixedStringAppStringCmn.ID.Digest;
            FixedStringAppStringActing.ID s_id = FixedStringAppStringActing.ID.Ac_Staged;

            if (mProgramObject.program_type == 5) //幕間
            {
                t_id = FixedStringAppStringCmn.ID.Etude;
                if (popType == ActingUtil.PopType.OpenBattle)
                {
                    s_id = FixedStringAppStringActing.ID.Ac_EtudeOn;
                }
                else
                {
                    s_id = FixedStringAppStringActing.ID.Ac_EtudeOff;
                }
            }
            else
            {
                t_id = FixedStringAppStringCmn.ID.Digest;
                // Only the three digest pop types count as staged. Every other pop type,
                // OpenBattle included, falls to Ac_Suspend.
                bool isStaged = popType == ActingUtil.PopType.OpenDigest
                             || popType == ActingUtil.PopType.OpenEventDigest
                             || popType == ActingUtil.PopType.OpenEmergencyDigest;
                if (isStaged)
                {
                    s_id = FixedStringAppStringActing.ID.Ac_Staged;
                }
                else
                {
                    s_id = FixedStringAppStringActing.ID.Ac_Suspend;
                }
            }

            setTypeLabel(SysString.GetCommon(t_id));
            setStatusLabel(SysString.GetActing(s_id));

            // The filter follows the chosen status id rather than the pop type, so it covers both
            // the suspended and the etude-off outcomes.
            bool isNotToday = s_id == FixedStringAppStringActing.ID.Ac_Suspend
                           || s_id == FixedStringAppStringActing.ID.Ac_EtudeOff;
            enableFilter(isNotToday);
        }
    }

    [Serializable]
    public class StatusLesson
    {
        [SerializeField]
        private GameObject m_rootNew;

        [SerializeField]
        private GameObject m_rootClear;

        [SerializeField]
        private GameObject m_rootBreak;

        [SerializeField]
        private UILabel m_labelNumCrown;

        [SerializeField]
        private UILabel m_labelNumFlower;

        [SerializeField]
        private UILabel m_labelTitle;

        [SerializeField]
        private GameObject m_rootContent;

        [SerializeField]
        private GameObject m_rootLessonOff;

        public void EnableNew(bool enable)
        {
            m_rootNew.SetActive(enable);
        }

        private void enableClear(bool enable)
        {
            m_rootClear.SetActive(enable);
        }

        private void enableBreak(bool enable)
        {
            m_rootBreak.SetActive(enable);
        }

        private void setNumCrownLabel(int num)
        {
            m_labelNumCrown.text = Sys.GetFixedString(m_labelNumCrown, num);
        }

        private void setNumCrownFlower(int num)
        {
            m_labelNumFlower.text = Sys.GetFixedString(m_labelNumFlower, num);
        }

        private void setTitleLabel(string str)
        {
            m_labelTitle.text = str;
        }

        private void enableContent(bool enable)
        {
            m_rootContent.SetActive(enable);
        }

        private void enableLessonOff(bool enable)
        {
            m_rootLessonOff.SetActive(enable);
        }

        /// <summary>
        /// Fills the panel from the master lesson list, the user's program record (null when the
        /// user has none) and ActingUtil's continue state. The normal branch takes NEW and clear
        /// from user flags. The daily branch derives them from access dates and counts, and only it
        /// sets the title and the content or empty view.
        /// </summary>
        public void Init(int program_id, MProgramObject mProgramObject, bool isDaily)
        {
            System.Collections.Generic.List<Comm.Core.Api.GenericObjects.Master.MProgramLesson.MProgramLessonObject> list = null;
            ActingUtil.LessonType type = ActingUtil.LessonType.Normal;

            Comm.Core.Api.GenericObjects.User.UProgram.UProgramObject uObj = SysUser.GetProgramObject(program_id);

            if (!isDaily) //通常COURSE
            {
                list = ActingUtil.GetMasterLessonList(program_id, ActingUtil.LessonType.Normal);
                type = ActingUtil.LessonType.Normal;

                System.Collections.Generic.KeyValuePair<int, int> kvp = ActingUtil.GetLessonStatusNumPair(program_id, type);
                setNumCrownLabel(kvp.Key);
                setNumCrownFlower(kvp.Value);

                // A program with no user record counts as new.
                EnableNew(uObj == null || uObj.new_flag == 1);
                enableClear(uObj != null && uObj.clear_flag == 1);

                System.Nullable<ActingUtil.LessonType> conType = ActingUtil.GetContinueObjectType();
                // The pattern match requires ContinueObject.program_id to hold an int equal to
                // program_id. The break marker needs this and also a continue type of Normal.
                bool isSame = ActingUtil.ContinueObject != null
                           && ActingUtil.ContinueObject.program_id is int i
                           && i == program_id;
                bool isCon = conType.HasValue && conType.Value == type;
                enableBreak(isCon && isSame);
            }
            else
            {
                list = ActingUtil.GetMasterLessonList(program_id, ActingUtil.LessonType.Daily);
                type = ActingUtil.LessonType.Daily;

                System.Collections.Generic.KeyValuePair<int, int> kvp = ActingUtil.GetLessonStatusNumPair(program_id, type);
                setNumCrownLabel(kvp.Key);
                setNumCrownFlower(kvp.Value);

                // A missing record and a missing last access date both mean the daily lessons were
                // never opened.
                bool isUn = uObj == null || uObj.last_program_access_date == null;
                if (isUn)
                {
                    //一度も受講していない
                    EnableNew(true);
                }
                else
                {
                    bool existNew = false;
                    DateTime dt = SysRequest.StringToDate(uObj.last_program_access_date);
                    // i holds the lesson count and j walks the list. The scan stops at the first
                    // lesson whose op_date is later than the last access. For example, a last
                    // access on day 3 with lessons opening on days 1 and 5 sets NEW at the second
                    // lesson.
                    for (int i = list.Count, j = 0; j < i; ++j)
                    {
                        Comm.Core.Api.GenericObjects.Master.MProgramLesson.MProgramLessonObject mobj = list[j];
                        DateTime t = SysRequest.StringToDate(mobj.op_date);
                        if (dt < t)
                        {
                            existNew = true;
                            break;
                        }
                    }
                    EnableNew(existNew);
                }

                // Clear needs both counts at exactly 100, so a pair of 100 and 99 leaves the clear
                // marker off.
                bool isClear = kvp.Key == 100 && kvp.Value == 100;
                enableClear(isClear);


                System.Nullable<ActingUtil.LessonType> conType = ActingUtil.GetContinueObjectType();
                bool isSame = ActingUtil.ContinueObject != null
                           && ActingUtil.ContinueObject.program_id == program_id;
                bool isCon = conType.HasValue && conType.Value == type;
                enableBreak(isCon && isSame);



                // True only for exactly one lesson, whose own name becomes the title. Zero lessons
                // or several lessons get the generic day-lesson title.
                bool isMasterListExists = list != null && list.Count == 1;
                if (isMasterListExists)
                {
                    string titleStr = SysString.GetD_Lesson(list[0].lesson_name_id);
                    setTitleLabel(titleStr);
                }
                else
                {
                    string titleStr = SysString.GetCommon(FixedStringAppStringCmn.ID.DayLesson);
                    setTitleLabel(titleStr);
                }

                // A null or empty list swaps the content view for the lesson-off view. The two
                // views are always set opposite to each other.
                bool isNone = list == null || list.Count == 0;
                enableContent(!isNone);
                enableLessonOff(isNone == true);
            }
        }
    }
}
