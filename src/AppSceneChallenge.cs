/*
 * Loads, sets up and tears down the challenge screen, which shows daily, weekly and limited-term
 * tasks. onAwake copies the limited-term master record into the event properties. DownloadResource
 * then queues prefabs, reward item data, images and voice cue sheets under the "Challenge" tag,
 * and uses the CharaID set by onAwake to decide whether a featured character is fetched. Init
 * loads the string categories, instantiates the main panel and hands it to ChallengeMain, which
 * UpdateStart then starts. UnloadResource releases the tag, cue sheets and strings, and the static
 * Refresh and EndScreen forward calls to the live instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Comm.Core.Api.GenericObjects.Master;
using UnityEngine;

public class AppSceneChallenge : AppScene<AppSceneChallenge>, IAppScene
{
    /// <summary>
    /// Daily, Weekly and Limited take the values 0, 1 and 2. Max (3) therefore equals the number of
    /// real types, and None (-1) lies outside that range.
    /// </summary>
    public enum ChallengeType
    {
        None = -1,

        Daily,

        Weekly,

        Limited,

        Max
    }

    public enum DailyType
    {
        /// <summary>
        /// Values start at 1, and Clear is set apart at 255 instead of following Arbeit;
        /// LimitedType below uses the same layout.
        /// </summary>
        Lesson = 1,

        Digest,

        Arbeit,

        Clear = 255
    }

    public enum LimitedType
    {
        Login = 1,

        Lesson,

        Digest,

        Arbeit,

        Flower,

        Clear = 255
    }

    public enum WeeklyType
    {
        Login = 1,

        Lesson,

        Digest,

        Arbeit
    }

    /// <summary>
    /// Same string as the group name passed to every download, the sub-tutorial and the panel
    /// creation in this class, and released in UnloadResource.
    /// </summary>
    public const string TagName = "Challenge";

    public const string PathIsuke = "Img/Chr20/Chr20_041_001.png";

    public const string TabName = "TabBtn_{0}";

    private SysSound.CueSheetInfo m_cueSheetInfo_isuke;

    private SysSound.CueSheetInfo m_cueSheetInfo_chara;

    /// <summary>
    /// Downloaded as one batch in DownloadResource. The first entry is also the panel that Init
    /// instantiates by literal path, so both must stay identical.
    /// </summary>
    private readonly string[] PrefabPaths = new string[]
    {
        "Prefab/UI/Challenge/Challenge.prefab",
        "Prefab/UI/Challenge/Challenge_Item.prefab",
        "Prefab/UI/Challenge/DialogContM_ChallengeInfo.prefab",
        "Prefab/UI/Challenge/DialogContM_ReceiveReward.prefab"
    };

    public ChallengeMain m_challengeMain;

    /// <summary>
    /// Loaded in Init before the panel is built, and unloaded again in UnloadResource.
    /// </summary>
    private readonly FixedStringAppCategory.ID[] CategoryAppSceneChallenge = new FixedStringAppCategory.ID[]
    {
        FixedStringAppCategory.ID.Challenge,
        FixedStringAppCategory.ID.Mypage,
        FixedStringAppCategory.ID.D_Challenge
    };

    public const int FirstRewardItemIndex = 0;

    public const int SecondRewardItemIndex = 1;

    public const TutorialSubDef.ScreenType SubType = TutorialSubDef.ScreenType.Challenge;

    public TutorialSubManager SubTutorial
    {
        get;
        set;
    }

    /// <summary>
    /// Filled by onAwake from the limited-term master, and left null when that record or its end
    /// date is missing.
    /// </summary>
    public int? EventID
    {
        get;
        set;
    }

    /// <summary>
    /// Set only when the limited-term record has both filenames. downloadChara and downloadVoice
    /// use it as the switch for fetching the featured character's image and voice.
    /// </summary>
    public int? CharaID
    {
        get;
        set;
    }

    public string PathChara
    {
        get;
        set;
    }

    public int? StringID
    {
        get;
        set;
    }

    public DateTime EndDate
    {
        get;
        set;
    }

    protected override void onDestroy()
    {
    }

    public void FromNext(AppScreen.ScreenType screen, Dictionary<string, object> args)
    {
    }

    public void FromJump(AppScreen.ScreenType screen)
    {
    }

    public void FromBack(int enumId)
    {
    }

    /// <summary>
    /// Must run before DownloadResource, because the character and voice downloads there depend on
    /// the CharaID and PathChara set here.
    /// </summary>
    protected override void onAwake()
    {
        MTaskLimitedTerm.MTaskLimitedTermObject task_limited_term = SysMaster.Instance.m_task_limited_term;
        // Without an end date nothing is copied, and the properties keep their defaults; for
        // example, EndDate stays DateTime.MinValue.
        if (task_limited_term != null && task_limited_term.ed_date != null)
        {
            this.EventID = task_limited_term.event_id;
            this.StringID = task_limited_term.task_serif_id;
            this.EndDate = SysRequest.StringToDate(task_limited_term.ed_date);
            // Cleared first, so a record that lacks either filename leaves no character selected.
            this.CharaID = null;
            this.PathChara = null;
            int? pre_filename = task_limited_term.pre_filename;
            if (pre_filename != null)
            {
                if (task_limited_term.post_filename != null)
                {
                    // pre_filename serves as the character id and, together with post_filename,
                    // builds the card image path.
                    this.CharaID = new int?(task_limited_term.pre_filename.Value);
                    this.PathChara = SysPath.GetCard20(this.CharaID.Value, task_limited_term.post_filename.Value);
                }
            }
        }
    }

    public IEnumerator DownloadResource()
    {
        // The sub-tutorial manager is created only when the sub-tutorial applies. Init later calls
        // into it under the same check, so both checks must agree.
        if (SysRequestTutorial.IsSub(TutorialSubDef.ScreenType.Challenge))
        {
            this.SubTutorial = new TutorialSubManager(TutorialSubDef.ScreenType.Challenge, "Challenge");
            this.SubTutorial.DownloadResource();
        }
        SysDownload.Download(this.PrefabPaths, "Challenge");
        // Reward data for every daily, weekly and limited task is fetched up front, whichever tab
        // is shown first.
        this.downloadItem();
        this.downloadChara();
        this.downloadVoice();
        yield return null;
    }

    public void UnloadResource()
    {
        AppTagManager.ReleaseTags("Challenge");
        // Guards the case where Init never created the panel.
        if (this.m_challengeMain != null)
        {
            this.m_challengeMain.RemoveCueSheet();
        }
        SysString.UnloadCategory(this.CategoryAppSceneChallenge);
    }

    public IEnumerator Init()
    {
        // Raised here and lowered in UpdateStart, so input stays blocked while the panel is being
        // built.
        AppUICollider.On();
        if (SysRequestTutorial.IsSub(TutorialSubDef.ScreenType.Challenge))
        {
            this.SubTutorial.Init();
        }
        // Each step of the string load is yielded to the caller, so the categories are in place
        // before the prefab is instantiated.
        IEnumerator enumerator = SysString.LoadCategory(this.CategoryAppSceneChallenge);
        while (enumerator.MoveNext())
        {
            yield return enumerator.Current;
        }
        GameObject go = AppUIManager.CreateInstancePanel("Prefab/UI/Challenge/Challenge.prefab", "Challenge");
        this.m_challengeMain = go.GetComponent<ChallengeMain>();
        // The screen always opens on the Daily tab.
        this.m_challengeMain.OnAwake(AppSceneChallenge.ChallengeType.Daily);
        this.m_challengeMain.gameObject.AddComponent<ChallengeDialogManager>();
        yield return null;
        yield break;
    }

    public void UpdateStart()
    {
        AppUICollider.Off();
        this.m_challengeMain.OnStart();
    }

    /// <summary>
    /// Walks the three task master arrays in turn. Entries whose reward is null are skipped, and
    /// the rest have their reward item data downloaded.
    /// </summary>
    private void downloadItem()
    {
        int num = SysMaster.Instance.m_task_daily.Length;
        for (int i = 0; i < num; i++)
        {
            MTaskDaily.MTaskDailyObject mTaskDailyObject = SysMaster.Instance.m_task_daily[i];
            if (mTaskDailyObject.reward != null)
            {
                SysDownload.Download(mTaskDailyObject.reward.item_event_info, "Challenge");
            }
        }
        num = SysMaster.Instance.m_task_weekly.Length;
        for (int j = 0; j < num; j++)
        {
            MTaskWeekly.MTaskWeeklyObject mTaskWeeklyObject = SysMaster.Instance.m_task_weekly[j];
            if (mTaskWeeklyObject.reward != null)
            {
                SysDownload.Download(mTaskWeeklyObject.reward.item_event_info, "Challenge");
            }
        }
        num = SysMaster.Instance.m_task_limited.Length;
        for (int k = 0; k < num; k++)
        {
            MTaskLimited.MTaskLimitedObject mTaskLimitedObject = SysMaster.Instance.m_task_limited[k];
            if (mTaskLimitedObject.reward != null)
            {
                SysDownload.Download(mTaskLimitedObject.reward.item_event_info, "Challenge");
            }
        }
    }

    private void downloadChara()
    {
        // Same path as PathIsuke. This image is fetched every time, and the featured character's
        // card only when onAwake found one.
        SysDownload.Download("Img/Chr20/Chr20_041_001.png", "Challenge");
        if (this.CharaID != null)
        {
            SysDownload.Download(this.PathChara, "Challenge");
        }
    }

    /// <summary>
    /// Each cue sheet needs both its ACB and AWB files. The navigator voice is always fetched, and
    /// the character voice only when CharaID is set.
    /// </summary>
    private void downloadVoice()
    {
        this.m_cueSheetInfo_isuke = SysSound.GetNaviVoice();
        if (this.CharaID != null)
        {
            this.m_cueSheetInfo_chara = SysSound.GetChallengeVoice(this.CharaID.Value);
        }
        SysDownload.Download(this.m_cueSheetInfo_isuke.cueSheetAcbDownloadPath, "Challenge");
        SysDownload.Download(this.m_cueSheetInfo_isuke.cueSheetAwbDownloadPath, "Challenge");
        if (this.CharaID != null)
        {
            SysDownload.Download(this.m_cueSheetInfo_chara.cueSheetAcbDownloadPath, "Challenge");
            SysDownload.Download(this.m_cueSheetInfo_chara.cueSheetAwbDownloadPath, "Challenge");
        }
    }

    /// <summary>
    /// Refresh and EndScreen do nothing while no scene instance exists, so callers need not check
    /// whether the screen is open.
    /// </summary>
    public static void Refresh()
    {
        if (AppScene<AppSceneChallenge>.Instance == null)
        {
            return;
        }
        AppScene<AppSceneChallenge>.Instance.m_challengeMain.Refresh();
    }

    public static void EndScreen(Action finishDel)
    {
        if (AppScene<AppSceneChallenge>.Instance == null)
        {
            return;
        }
        AppScene<AppSceneChallenge>.Instance.m_challengeMain.EndScreen(finishDel);
    }
}
