/*
 * Drives the campaign-event page scene, keyed by one event ID taken from the transition arguments
 * or the back stack. FromNext, FromBack or SceneNext supply the ID. DownloadResource queues
 * prefabs, reward data, the card icon and the background. Init loads the string categories and
 * creates the page prefab, and UpdateStart requests the event data from the server and then
 * initialises the page's EventPageCampMain. Master-data properties look up records from the
 * current EventId on each access. Dialogs are created on first use and reused. Every resource is
 * registered under TagName, so UnloadResource can free it all.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using static Sys;
using Comm.Core.Api.GenericObjects.User.UProgramPerformance;
using Comm.Core.Api.GenericObjects.Master;

/// <summary>
/// キャンペーン中
/// </summary>
public class AppSceneEventPageCamp : AppScene<AppSceneEventPageCamp>, IAppScene
{
    /// <summary>
    /// Every download, UI instance and dialog here is registered under this tag, so the single
    /// AppTagManager.ReleaseTags call in UnloadResource frees all of them together.
    /// </summary>
    public const string TagName = "EventPageCamp";

    /// <summary>
    /// SceneNext writes the event ID under this key and FromNext reads it back, so the two must
    /// stay in agreement.
    /// </summary>
    public const string EventIdKey = "event_id";

    /// <summary>
    /// The resource number is zero-padded to three digits; for example, event_resource_no 5 gives
    /// "Img/EventBg01/EventBg01_005.png".
    /// </summary>
    public const string BgPath = "Img/EventBg01/EventBg01_{0:000}.png";

    int m_eventId;

    UIDialogEventPtReward m_uiDialogRewarItem;

    UIDialog m_nextRewardDialog;

    UIDialogRewardList m_uiDialogRewardList;

    /// <summary>
    /// Init loads these categories one after another, and UnloadResource unloads the same list, so
    /// any category added here is both loaded and freed.
    /// </summary>
    private FixedStringAppCategory.ID[] stringIdList = new FixedStringAppCategory.ID[]
{
        FixedStringAppCategory.ID.Event,    //FixedStringAppStringEvent.ID に使用
		FixedStringAppCategory.ID.D_StoryEvent, //D_STR_EVENTGET_TI01
		FixedStringAppCategory.ID.D_Event,      //D_STR_EVENTGET_TI04
        FixedStringAppCategory.ID.D_Program,    //D_STR_EVENT_TI02
        FixedStringAppCategory.ID.D_EventPointName,     //D_STR_EVENTGET_TI02
        FixedStringAppCategory.ID.Dialog,       //FixedStringAppStringEvent.ID に使用
};

    /// <summary>
    /// 開催中イベントページ
    /// </summary>
    public GameObject EventPageCamp
    {
        get;
        private set;
    }

    /// <summary>
    /// Appシーン イベント解禁Camp用のチュートリアルクラス
    /// </summary>
    public EventPageCampSubTutorial EventPageCampSubTutorial
    {
        get;
        private set;
    }

    /// <summary>
    /// イベントID
    /// </summary>
    public int EventId
    {
        get { return m_eventId; }
        private set
        {
            m_eventId = value;

            // Each assignment replaces the tutorial helper with a new instance, so EventId must be
            // set before DownloadResource, Init or HowToDialogOpen use it, or
            // EventPageCampSubTutorial is still null.
            EventPageCampSubTutorial = new EventPageCampSubTutorial();
        }
    }

    public MEvent.MEventObject MEventObj
    {
        get
        {
            // The lookup runs again on every access with no caching, and EventType, MProgramObj
            // and the story-episode property each read this property in turn.
            var mEventObject = SysMaster.GetEventObjectPassEventId(EventId);
            return mEventObject;
        }
    }

    /// <summary>
    /// EventType
    /// </summary>
    public Sys.EventType EventType
    {
        get
        {
            return (Sys.EventType)MEventObj.event_type;
        }
    }

    #region メモリ管理

    /// <summary>
    /// 公演ID
    /// </summary>
    public MProgram.MProgramObject MProgramObj
    {
        get
        {
            MProgram.MProgramObject mProgramObj = null;

            // Returns null for events with no linked program, so callers must check for it.
            if (MEventObj.program_id.HasValue)
            {
                mProgramObj = SysMaster.GetProgramObject(MEventObj.program_id.Value);
            }

            return mProgramObj;
        }
    }

    /// <summary>
    /// イベントポイント報酬オブジェクトリスト
    /// </summary>
    public List<MEventPointReward.MEventPointRewardObject> MEventPointRewardObjList
    {
        get
        {
            var mEPRObj = SysMaster.GetEventPointRewardObjectList(EventId);
            return mEPRObj;
        }
    }
    /// <summary>
    /// ストーリーイベント物語
    /// </summary>
    public List<MStoryEventEpisode.MStoryEventEpisodeObject>
    MStoryEventEpisodeObjList
    {
        get
        {
            List<MStoryEventEpisode.MStoryEventEpisodeObject> mSEEObj = null;
            // Returns null when the event has no story ID, rather than an empty list.
            if (MEventObj.event_story_id.HasValue)
            {
                mSEEObj = SysMaster.GetStoryEventEpisodeObjectList(MEventObj.event_story_id.Value);
            }
            return mSEEObj;
        }
    }

    #endregion

    #region 初期化

    /// <summary>
    /// 初期化
    /// </summary>
    protected override void onAwake()
    {

    }
    #endregion

    #region シーン遷移

    /// <summary>
    /// 通常次画面遷移
    /// </summary>
    /// <param name="screen"></param>
    /// <param name="args"></param>
    public void FromNext(AppScreen.ScreenType screen, Dictionary<string, object> args)
    {
        // Only Mypage_EventTopCamp is handled, and any other screen leaves EventId untouched.
        switch (screen)
        {
            case AppScreen.ScreenType.Mypage_EventTopCamp:

                if (args != null && args.ContainsKey(EventIdKey))
                {
                    // The unboxing cast needs a boxed int, as SceneNext stores; any other boxed
                    // type throws InvalidCastException.
                    EventId = (int)args[EventIdKey];
                }
                else
                {
                    // Falls back to event 1 when no arguments or no event_id key are passed.
                    EventId = 1;
                }

                break;
        }
    }

    /// <summary>
    /// ジャンプ画面遷移
    /// </summary>
    /// <param name="screen">Screen.</param>
    public void FromJump(AppScreen.ScreenType screen)
    {
        switch (screen)
        {
            case AppScreen.ScreenType.Mypage_EventTop:
                break;
        }
    }

    /// <summary>
    /// 戻る画面遷移
    /// </summary>
    /// <param name="enumId">Enum identifier.</param>
    public void FromBack(int enumId)
    {
        // The back-stack value is taken as the event ID, and the static menu background is
        // refreshed to match it.
        EventId = enumId;
        staticMenuSet(EventId);
    }

    #endregion

    #region シーンの読み込み

    /// <summary>
    /// リソースの読み込み
    /// </summary>
    public IEnumerator DownloadResource()
    {
        download("Prefab/UI/Event/Event_Camp.prefab");
        download("Prefab/UI/Event/DialogContS_NextReward.prefab");

        // Relies on EventId having already been set, since the setter is the only place the
        // tutorial helper is created.
        EventPageCampSubTutorial.DownLoad();

        SysDownload.CreateGetEventRewardList(EventId, TagName);

        // The next-reward item is wrapped in a one-element array so the event-point reward
        // download gets only the upcoming reward.
        EventPageCampNextRewardData nextRewardData = new EventPageCampNextRewardData(EventId);
        Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject[] itemInfoArry = new Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject[]
        {
            nextRewardData.ItemEventInfoObject
        };

        SysDownload.CreateGetRewardEventPt(itemInfoArry, TagName);

        //カードアイコンプレハブ
        download("Prefab/UI/CardIcon/CardIcon.prefab");
        //カードアイコン画像
        if (MEventObj.training_card_id != null)
        {
            // Value is read only after the null check, so events with no training card skip the
            // icon download.
            download(SysPath.GetCardIcon(MEventObj.training_card_id.Value));
        }
        // イベント背景
        int resourceNo = MEventObj.event_resource_no;
        download(string.Format(BgPath, resourceNo));
        // The downloads above are only queued through AppResourceManager, and the coroutine yields
        // a single frame.
        yield return null;
    }

    void download(string path_, System.Action<string> finishDel_ = null)
    {
        AppResourceManager.Download(path_, TagName, finishDel_);
    }

    /// <summary>
    /// リソースの解放
    /// </summary>
    public void UnloadResource()
    {
        AppTagManager.ReleaseTags(TagName);
        SysString.UnloadCategory(stringIdList);
    }

    /// <summary>
    /// 初期化
    /// </summary>
    /// <returns></returns>
    public IEnumerator Init()
    {
        // Categories load one at a time, and each is polled every frame until loaded before the
        // next request starts.
        foreach (var stringId in stringIdList)
        {
            PrideRia.FixedStringManager.Instance.LoadCategoryAsync(stringId);
            while (!PrideRia.FixedStringManager.Instance.IsLoaded(stringId))
            {
                yield return null;
            }
        }

        EventPageCampSubTutorial.Init();

        // The created page is kept so that UpdateStart can find its EventPageCampMain component,
        // so Init must finish before UpdateStart.
        EventPageCamp = AppUIManager.CreateInstance("Prefab/UI/Event/Event_Camp.prefab", App.UI.Main, TagName);
        yield return null;
    }

    /// <summary>
    /// シーン開始時最終更新
    /// </summary>
    public void UpdateStart()
    {
        SysRequestEventPage.Event(EventId, (Comm.Api.enStatusCode statusCode_) =>
   {
       if (statusCode_ != Comm.Api.enStatusCode.OK)
       {
           // On any non-OK status an error dialog is shown and the page is left uninitialised.
           DialogNetworkError.OpenTop(statusCode_);
           return;
       }

       GameObject campEventPage = EventPageCamp;
       EventPageCampMain eventPageInstance = campEventPage.GetComponent<EventPageCampMain>();
       eventPageInstance.Init(EventId);
   });
    }
    #endregion

    #region 画面遷移

    /// <summary>
    /// シーン遷移
    /// </summary>
    /// <param name="eventId_"></param>
    public static void SceneNext(int eventId_)
    {
        // The ID is boxed as an int so that FromNext's (int) cast can unbox it.
        object eventIdObj = eventId_;
        KeyValuePair<string, object>[] args = new KeyValuePair<string, object>[]
        {
            new KeyValuePair<string, object>(EventIdKey, eventIdObj)
        };

        // The static menu background is switched to the event before the scene transition begins.
        staticMenuSet(eventId_);

        AppSceneManager.Next(AppScreen.ScreenType.Mypage_EventTopCamp, args);
    }

    private static void staticMenuSet(int eventId_)
    {
        // The StaticMenu singleton may not exist, in which case the background update is skipped.
        if (MonoSingleton<StaticMenu>.Instance != null)
        {
            MonoSingleton<StaticMenu>.Instance.BgSetEvent(eventId_);
        }
    }

    #endregion

    #region ダイアログ

    private void nextRewardDialogOpen(
      int nextRewardPoint_,
      Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject itemEventInfoObject_,
      string unit_,
      string pointName_)
    {
        // The point value uses "#,0" grouping; for example, 12345 becomes "12,345" with a comma as
        // the group separator.
        string uiText = string.Format(SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Dialog_Text03), nextRewardPoint_.ToString("#,0"), unit_);
        string title = string.Format(SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Dialog_Title03), pointName_);

        NextRewardDialogOpenCommon(uiText, title, itemEventInfoObject_);
    }


    /// <summary>
    /// 次の報酬ダイアログを開く（報酬アイテム付き）
    /// </summary>
    public void NextRewardDialogOpenCommon(
      string uiText_,
      string titleText_,
      Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject itemEventInfoObject_)
    {
        // The dialog is created once with the first title given, and later calls reuse it and pass
        // only the new text and item to In.
        if (m_uiDialogRewarItem == null)
        {
            m_uiDialogRewarItem = UIDialogManagerEvent.CreateGetRewardEventPt(titleText_, () =>
          {
          }, App.UI.Front, TagName);
        }

        m_uiDialogRewarItem.In(EventId, uiText_, itemEventInfoObject_);
    }

    /// <summary>
    /// Events's NEXT REWARDS are displayed when LOOP section is fully completed.
    /// </summary>
    /// <param name="eventMaxPoint_"></param>
    /// <param name="loopIntervalPoint_"></param>
    /// <param name="unit_"></param>
    /// <param name="pointName_"></param>
    private void nextRewardDialogOpen(
    int eventMaxPoint_,
    int? loopIntervalPoint_,
    string unit_,
    string pointName_)
    {
        // A missing loop interval is shown as 0.
        var loopInterval = (loopIntervalPoint_ == null) ? 0 : loopIntervalPoint_.Value;

        // The format receives the maximum points and unit, then the loop interval and unit; for
        // example, 50000 and 10000 become "50,000" and "10,000".
        string uiText = string.Format(
            SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Dialog_Blank02), eventMaxPoint_.ToString("#,0"), unit_, loopInterval.ToString("#,0"), unit_);
        string title = string.Format(
            SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Dialog_Title03), pointName_);

        NextRewardDialogOpenCommon(uiText, title);
    }

    public void NextRewardDialogOpenCommon(
      string uiText_,
      string titleText_)
    {
        if (m_nextRewardDialog == null)
        {
            // The title and text are bound only when the dialog is first built, and its OK
            // callback plays the same dialog's Out animation.
            m_nextRewardDialog = UIDialogManager.CreateSimple_Po(UIDialog.Icon.Reward, titleText_, uiText_, SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_Ok),
              (UnityEngine.GameObject go_) =>
              {
                  m_nextRewardDialog.Out(
                    (UnityEngine.GameObject obj2_) =>
                    {
                    }
                  );
              }, App.UI.Front, TagName);
        }

        m_nextRewardDialog.In();
    }

    /// <summary>
    /// イベント報酬一覧ダイアログを開く
    /// </summary>
    public void RewardListDialogOpen()
    {
        if (m_uiDialogRewardList == null)
        {
            m_uiDialogRewardList = UIDialogManagerEvent.CreateGetEventRewardList(
              EventId, () =>
              {
              }, App.UI.Front, TagName);
        }

        // When the event mypage data has not been loaded, the list opens on the Point tab with no
        // ranking border info.
        if (Comm.ApiCommManager.Instance.DataStoreReader.MypageEventmypage == null)
        {
            m_uiDialogRewardList.In(
              UIDialogRewardListScrollMain.RewardTab.Point, null);
        }
        else
        {
            Comm.Core.Api.GenericObjects.Others.RankingBorderInfo.RankingBorderInfoObject[] rankingBorderInfo =
              Comm.ApiCommManager.Instance.DataStoreReader.MypageEventmypage.body.ranking_border_info;

            m_uiDialogRewardList.In(UIDialogRewardListScrollMain.RewardTab.Point, rankingBorderInfo);
        }
    }

    /// <summary>
    /// チュートリアルを開く
    /// </summary>
    public void HowToDialogOpen()
    {
        EventPageCampSubTutorial.In();
    }

    #endregion
}
