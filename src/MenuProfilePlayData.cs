/*
 * Fills the play-record labels from the current user data when the component starts. A private
 * ProfileData snapshot reads SysUser and SysMaster once in its constructor. From them it derives
 * the lesson, performance and theater counts, the work-spot counts, the latest story act and
 * title, the start date and the days played. Because Unity runs Start once, toggling with
 * EnableSetting does not refresh the values.
 */
using System;
using UnityEngine;
using PrideRia;
using Comm.Core.Api.GenericObjects.User;
using Comm.Core.Api.GenericObjects.Master;

public class MenuProfilePlayData : MonoBehaviour
{
    [Header("演目総合情報")]
    public UILabel lessonNum;
    public UILabel digestNum;
    public UILabel showNum;
    [Header("出稼ぎ総合情報")]
    public UILabel unlockNum;
    public UILabel entryNum;
    public UILabel completeNum;
    [Header("ストーリー開放状況")]
    public UILabel storyNum;
    public UILabel storyName;
    [Header("ゲーム開始日・プレイ日数")]
    public UILabel dateNum;
    public UILabel playNum;

    /// <summary>
    /// Fixed after construction: every setter is private, and only the constructor's helpers assign
    /// them.
    /// </summary>
    private class ProfileData
    {
        public int LessonCount
        {
            get;
            private set;
        }
        public int PerformanceCount
        {
            get;
            private set;
        }
        public int TheaterCount
        {
            get;
            private set;
        }
        public int WorkUnlockCount
        {
            get;
            private set;
        }
        public int WorkPlayCount
        {
            get;
            private set;
        }
        public int WorkCompleteCount
        {
            get;
            private set;
        }
        public string StoryAct
        {
            get;
            private set;
        }
        public string StoryName
        {
            get;
            private set;
        }
        public string InDate
        {
            get;
            private set;
        }
        public string PlayDays
        {
            get;
            private set;
        }

        public ProfileData()
        {
            UserObject userData = SysUser.Instance;
            MasterObject masterData = SysMaster.Instance;

            setTotalProgramData(userData);
            setWorkData(userData);
            setMainStoryData(userData, masterData);
            setDateData(userData);
        }

        private void setTotalProgramData(UserObject userData_)
        {
            LessonCount = userData_.u_status.play_lesson_count;
            PerformanceCount = userData_.u_status.play_performance_count;
            TheaterCount = userData_.u_status.play_theater_count;
        }

        private void setWorkData(UserObject userData_)
        {
            // A null workspot array counts as zero unlocked spots, otherwise its length is used;
            // u_workspot_chara follows the same rule for completed entries.
            if (userData_.u_workspot == null)
            {
                WorkUnlockCount = 0;
            }
            else
            {
                WorkUnlockCount = userData_.u_workspot.Length;
            }
            WorkPlayCount = userData_.u_status.play_work_count;
            if (userData_.u_workspot_chara == null)
            {
                WorkCompleteCount = 0;
            }
            else
            {
                WorkCompleteCount = userData_.u_workspot_chara.Length;
            }
        }

        private void setMainStoryData(UserObject userData_, MasterObject masterData_)
        {
            // Stays 0 if no master episode matches the user's last act and episode, and that 0 is
            // then used as the string ID.
            int id = 0;
            // Requires at least one entry in u_story_episode, because the last index is read
            // directly as the latest episode reached.
            int actId = userData_.u_story_episode[userData_.u_story_episode.Length - 1].act_id;
            int episodeId = userData_.u_story_episode[userData_.u_story_episode.Length - 1].episode_id;
            for (int i = 0, iMax = masterData_.m_story_episode.Length; i < iMax; i++)
            {
                var data = masterData_.m_story_episode[i];
                int act = data.act_id;
                int episode = data.episode_id;
                if (act == actId && episode == episodeId)
                {
                    id = data.episode_name_id;
                    break;
                }
            }

            string tmpStr = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.D_StoryMain, id);
            // The fixed string must hold at least three newline-separated parts. The first two are
            // joined with two spaces as the act text, and the third is the episode title.
            string[] tmpArray = tmpStr.Split('\n');
            StoryAct = tmpArray[0] + "  " + tmpArray[1];
            StoryName = tmpArray[2];
        }

        private void setDateData(UserObject userData_)
        {
            // 開始日
            DateTime d = DateTime.Parse(userData_.in_date);
            // Month and day are written without leading zeros.
            InDate = d.ToString("yyyy/M/d");

            // プレイ日数
            DateTime dNow = AppUser.Date;
            TimeSpan spanTmp = dNow - d;
            // Whole days are truncated and then one is added, so a start earlier the same day
            // gives 1 and a start 2.5 days before gives 3.
            PlayDays = ((int)spanTmp.TotalDays + 1).ToString();
        }
    }

    private void Start()
    {
        setCommunicationData();
    }

    private void setCommunicationData()
    {
        ProfileData prof = new ProfileData();

        lessonNum.text = Sys.GetFixedString(lessonNum, prof.LessonCount);
        digestNum.text = Sys.GetFixedString(digestNum, prof.PerformanceCount);
        showNum.text = Sys.GetFixedString(showNum, prof.TheaterCount);

        unlockNum.text = Sys.GetFixedString(unlockNum, prof.WorkUnlockCount);
        entryNum.text = Sys.GetFixedString(entryNum, prof.WorkPlayCount);
        completeNum.text = Sys.GetFixedString(completeNum, prof.WorkCompleteCount);

        // StoryAct and InDate go to their labels as they are; the other values pass through
        // Sys.GetFixedString.
        storyNum.text = prof.StoryAct;
        storyName.text = Sys.GetFixedString(storyName, prof.StoryName);

        dateNum.text = prof.InDate;
        playNum.text = Sys.GetFixedString(playNum, prof.PlayDays);
    }

    public void EnableSetting(bool enable)
    {
        this.gameObject.SetActive(enable);
    }
}
