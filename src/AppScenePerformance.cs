/*
 * Drives the performance scene. FromNext copies navigation arguments into a PerformanceSceneData
 * and builds a PerformanceEvent from it. DownloadResource queues sound and reward downloads and
 * creates the PerformanceDataManager. Init loads strings, UI and playback state, and
 * UnloadResource releases what the other steps took. The calls need that order: Main and Init read
 * DataManager, which exists only after DownloadResource, and DownloadResource reads SceneData and
 * Event set in FromNext. Resources are registered under TagName so AppTagManager.ReleaseTags can
 * free them together.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Comm.Core.Api.GenericObjects.Master;
using Comm.Core.Api.GenericObjects.Others;

public class AppScenePerformance : AppScene<AppScenePerformance> , IAppScene
{
    /// <summary>
    /// Tag under which this scene's UI instances, downloads and loads are registered;
    /// UnloadResource releases everything carrying it.
    /// </summary>
    public const string TagName = "Performance";

    public AppScenePerformance()
    {
    }

    /// <summary>
    /// Reads through DataManager.Load, so it works only after DownloadResource has created a data
    /// manager that has a load manager.
    /// </summary>
    public PerformanceMain	Main	{ get { return DataManager.Load.Main; } }
    public PerformanceResultMain Result { get; private set; }
    public TouchScreen		TouchScreen { get; private set; }
    public PerformanceSceneData SceneData { get; private set; }
    public PerformanceEvent Event { get; private set; }

    private Dictionary<GameObject, List<GameObject>> m_itemList;
    public	PerformanceDataManager DataManager { get; private set; }

    /// <summary>
    /// Adds the touch, time and flux components to the scene object; Init later reaches the time
    /// and flux managers through MonoSingleton.
    /// </summary>
    protected override void onAwake()
    {
        gameObject.AddComponent<TouchManager>();
        gameObject.AddComponent<PerformanceTimeManager>();
        gameObject.AddComponent<PerformanceFluxManager>();
    }

    /// <summary>
    /// Replaces SceneData on each call and fills only the keys it recognises: absent keys keep
    /// their defaults (0 or null) and unknown keys are ignored. Values are unboxed with exact
    /// casts, so program_id and theater_id must be boxed int, prev_event_point a boxed long and
    /// cardIdList a List&lt;int&gt;.
    /// </summary>
    public void FromNext(AppScreen.ScreenType screen, Dictionary<string, object> args)
    {
        SceneData = new PerformanceSceneData();

        foreach(KeyValuePair<string, object> item in args)
        {
            switch(item.Key)
            {
                case "program_id":
                    SceneData.programId = (int)item.Value;
                    break;

                case "theater_id":
                    SceneData.theaterId = (int)item.Value;
                    break;

                case "cardIdList":
                    List<int> list = item.Value as List<int>;
                    SceneData.cardIdList = list.ToArray();
                    break;

                case "response":
                    if(item.Value != null) SceneData.response = (Comm.Core.Api.Theater.Start.Response.Main)item.Value;
                    else SceneData.response = null;
                    break;

                case "prev_event_point":
                    SceneData.prevEventPoint = (long)item.Value;
                    break;
            }
        }
        // Built after the loop because PerformanceEvent computes its points and strings in its
        // constructor from the finished SceneData.
        Event = new PerformanceEvent(SceneData);
    }

    /// <summary>
    /// Only FromNext is supported as an entry; jump and back entries assert false.
    /// </summary>
    public void FromJump(AppScreen.ScreenType screen)
    {
        App.Assert(false, "FromJumpが未設定");
    }

    public void FromBack(int enumId)
    {
        App.Assert(false, "FromBackが未設定");
    }

    /// <summary>
    /// Undoes Init and DownloadResource: stops flux playback, turns off AppIdleTimerDisabled (which
    /// Init turned on), releases tagged resources, unloads the string categories Init loaded, and
    /// removes the result SE cue sheet via Event.Unload.
    /// </summary>
    public void UnloadResource()
    {
        MonoSingleton<PerformanceFluxManager>.Instance.Stop();
        AppIdleTimerDisabled.Off();
        AppTagManager.ReleaseTags(TagName);
        SysString.UnloadCategory(StringCategory);
        Event.Unload();
    }

    public IEnumerator DownloadResource()
    {
        // Event.Download runs first so sound and reward downloads are queued before the data
        // manager is built. The constructor taking a parent GameObject is the one that also
        // creates the load manager that Main and Init rely on.
        Event.Download();
        DataManager = new PerformanceDataManager(SceneData.theaterId, SceneData.cardIdList, gameObject, TagName);
        yield return null;
    }

    public IEnumerator Init()
    {
        // Each sub-coroutine is drained inline with MoveNext so its yielded values pass through to
        // whoever runs Init.
        IEnumerator stringLoad = SysString.LoadCategory(StringCategory);
        while(stringLoad.MoveNext()) yield return stringLoad.Current;

        Event.Init();

        AppIdleTimerDisabled.On();

        MonoSingleton<StaticMenu>.Instance.BgOff();

        // The three iterators are created here but run one after another below. Iterator bodies do
        // not start until their first MoveNext, so initMain does not call Main.Create until
        // Setting has finished.
        IEnumerator load = DataManager.Load.Setting();
        IEnumerator loadMain = initMain();
        IEnumerator loadResult = initResult();
        while(load.MoveNext()) yield return load.Current;
        while(loadMain.MoveNext()) yield return loadMain.Current;
        while(loadResult.MoveNext()) yield return loadResult.Current;

        // Hands PerformanceTimeManager.SetLength to the flux manager as its time callback before
        // playback starts.
        MonoSingleton<PerformanceFluxManager>.Instance.SetPerformanceTimeEvent(MonoSingleton<PerformanceTimeManager>.Instance.SetLength);

        // Starts playback with an empty completion callback and pauses it at once, so Init ends
        // with flux loaded but paused.
        MonoSingleton<PerformanceFluxManager>.Instance.Play(()=>
        {
        });

        MonoSingleton<PerformanceFluxManager>.Instance.Pause();

        yield return null;
    }

    private IEnumerator initMain()
    {
        IEnumerator loadCreate = Main.Create();
        while(loadCreate.MoveNext()) yield return loadCreate.Current;
    }

    /// <summary>
    /// Creates the result UI in the footer layer and the touch screen in the front layer, both
    /// tagged with TagName. It also registers the result SE cue sheet, the same sheet Event.Init
    /// registers.
    /// </summary>
    private IEnumerator initResult()
    {
        GameObject resultObj = AppUIManager.CreateInstance(DataManager.Data.PathResult, App.UI.Footer, TagName);
        Result = resultObj.GetComponent<PerformanceResultMain>();

        GameObject touchObj = AppUIManager.CreateInstance(DataManager.Data.PathTouchScreen, App.UI.Front, TagName);
        TouchScreen = touchObj.GetComponent<TouchScreen>();

        MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(SysSound.GeResultSe().cueSheetName, false, SysSound.GeResultSe().cueSheetPath);

        yield return false;
    }

    /// <summary>
    /// Forwards to Main.onStart, so Init must have run Main.Create first.
    /// </summary>
    public void UpdateStart()
    {
        Main.onStart();
    }

    /// <summary>
    /// Plain holder for the FromNext arguments; fields not passed keep their default values.
    /// </summary>
    public class PerformanceSceneData
    {
        public int programId;
        public int theaterId;
        public int [] cardIdList;
        public Comm.Core.Api.Theater.Start.Response.Main response;
        public long prevEventPoint;
    }

    /// <summary>
    /// Points and display strings are computed once in the constructor, so they reflect the user's
    /// event point total at the moment FromNext runs.
    /// </summary>
    public class PerformanceEvent
    {
        private PerformanceSceneData m_sceneData;

        public PerformanceEvent(PerformanceSceneData sceneData_)
        {
            m_sceneData = sceneData_;

            initPt();
            initString();
        }

        public long HavePt { get; private set; }
        public long HavePtPrev { get; private set; }
        public long GetPt { get; private set; }
        public int BoostPt { get; private set; }
        public string PointName { get; private set; }
        public string UnitName { get; private set; }
        public string ItemIconName { get; private set; }
        public string BoostPointText { get; private set; }

        /// <summary>
        /// The two result SE download requests are always issued; the reward download is issued
        /// only when the start response carries an event point achievement.
        /// </summary>
        public void Download()
        {
            download(SysSound.GeResultSe().cueSheetAcbDownloadPath);
            download(SysSound.GeResultSe().cueSheetAwbDownloadPath);

            if (m_sceneData == null) return;
            if (m_sceneData.response == null) return;
            if (m_sceneData.response.event_point_achievement == null) return;

            SysDownload.CreateGetRewardEventPt(m_sceneData.response.event_point_achievement.item_event_info, TagName);
        }

        public void Unload()
        {
            if (MonoSingleton<AppCueSheetManager>.Instance != null)
                MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet(SysSound.GeResultSe().cueSheetName);

        }

        public void Init()
        {
            MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(SysSound.GeResultSe().cueSheetName, false, SysSound.GeResultSe().cueSheetPath);
        }

        /// <summary>
        /// True only when the program has an event master entry and its program type is 3.
        /// </summary>
        public bool IsEvent()
        {
            MEvent.MEventObject mEvent = getEvent();
            if (mEvent == null) return false;

            MProgram.MProgramObject program = SysMaster.GetProgramObject(m_sceneData.programId);
            if (program.program_type != 3) return false;

            return true;
        }

        /// <summary>
        /// True when the start response exists and has an achievement block; GetAchievementList
        /// returns that block, or null otherwise.
        /// </summary>
        public bool IsAchievement()
        {
            if (m_sceneData.response == null) return false;
            if (m_sceneData.response.event_point_achievement == null) return false;

            return true;
        }

        public ItemEventInfoRoot.ItemEventInfoRootObject GetAchievementList()
        {
            if (!IsAchievement()) return null;
            return m_sceneData.response.event_point_achievement;
        }

        private void download(string path_, System.Action<string> del_ = null)
        {
            AppResourceManager.Download(path_, TagName, del_);
        }

        private void initPt()
        {
            GetPt = getPt();
            BoostPt = getBoostPt();
        }

        /// <summary>
        /// Leaves all strings null when the program has no event. BoostPointText stays empty unless
        /// the boost is positive; a boost of 50 fills the ResultBoost format with 50 and UnitName.
        /// ItemIconName is always empty.
        /// </summary>
        private void initString()
        {
            MEvent.MEventObject mEvent = getEvent();
            if (mEvent == null) return;

            PointName = SysString.GetEventPointName(mEvent.event_point_name_id);
            UnitName = SysString.GetEventUnitName(mEvent.unit_name_id);

            int boostPt = getBoostPt();
            BoostPointText = string.Empty;
            if (boostPt > 0)
            {
                BoostPointText = string.Format(SysString.GetCommon(FixedStringAppStringCmn.ID.ResultBoost),
                    boostPt, UnitName);
            }
            ItemIconName = string.Empty;
        }

        /// <summary>
        /// Earned points are the current total minus the total recorded before the run, clamped at
        /// zero. A previous total of 1200 with a current 1500 gives 300; a current 1000 gives 0.
        /// Both totals are also stored in HavePtPrev and HavePt.
        /// </summary>
        private long getPt()
        {
            long havePtPrev = HavePtPrev = getHavePtPrev();
            long havePt = HavePt = getHavePt();
            long getPt = havePt - havePtPrev;
            if (getPt < 0) return 0;
            return getPt;
        }

        private long getHavePt()
        {
            MEvent.MEventObject mEvent = getEvent();
            if (mEvent == null) return 0;
            return SysUser.GetEventPoint(mEvent.event_id);
        }

        private long getHavePtPrev()
        {
            return m_sceneData.prevEventPoint;
        }

        /// <summary>
        /// Zero when there is no response or its nullable boost is unset.
        /// </summary>
        private int getBoostPt()
        {
            if(m_sceneData.response == null) return 0;
            if(m_sceneData.response.boost_event_point.HasValue == false) return 0;
            return m_sceneData.response.boost_event_point.Value;
        }

        private MEvent.MEventObject getEvent()
        {
            return SysMaster.GetEventObject(m_sceneData.programId);
        }
    }

    /// <summary>
    /// Init loads and UnloadResource unloads this same set of string categories.
    /// </summary>
    private static FixedStringAppCategory.ID[] StringCategory = new[]
    {
        FixedStringAppCategory.ID.ShowMain,
        FixedStringAppCategory.ID.Event,
        FixedStringAppCategory.ID.D_EventPointName,
    };
}
