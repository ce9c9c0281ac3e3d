/*
 * Runs the event page scene: SceneNext, FromNext and FromBack set the event id, and every other
 * member reads the event's master data through that id. DownloadResource queues the assets for the
 * event's type, Init loads the string categories and creates the page prefab, and UpdateStart
 * requests the event from the server before handing the id to the page's main component. EventId
 * must be set before DownloadResource and Init, and Init must have created EventPage before
 * UpdateStart's callback runs. Downloads, the page and the dialogs are all tagged with TagName, so
 * UnloadResource can release them together. Reward dialogs are created on first use and then
 * reused.
 */
using Comm.Api;
using Comm.Core.Api.GenericObjects.Master.MEvent;
using Comm.Core.Api.GenericObjects.Master.MEventBanner;
using Comm.Core.Api.GenericObjects.Master.MEventCheerPlace;
using Comm.Core.Api.GenericObjects.Master.MEventPointReward;
using Comm.Core.Api.GenericObjects.Master.MProgram;
using Comm.Core.Api.GenericObjects.Master.MStoryEventEpisode;
using Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo;
using PrideRia;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AppSceneEventPage : AppScene<AppSceneEventPage>, IAppScene
{
    /// <summary>
    /// Every download, page instance and dialog of this scene uses this tag, so
    /// AppTagManager.ReleaseTags in UnloadResource frees them all in one call.
    /// </summary>
    public const string TagName = "EventPage";
    /// <summary>
    /// Formatted with the event's event_resource_no padded to three digits; for example, resource
    /// number 7 gives "Img/EventBg01/EventBg01_007.png".
    /// </summary>
    public const string BgPath = "Img/EventBg01/EventBg01_{0:000}.png";
    /// <summary>
    /// SceneNext stores the event id under this key as a boxed int, and FromNext reads it back from
    /// the same key.
    /// </summary>
    public const string EventIdKey = "event_id";
    private const string PathEvent = "Prefab/UI/Event/Event.prefab";
    private const string PathEventVote = "Prefab/UI/Event/Event_Vote.prefab";
    private const string PathEventPetit = "Prefab/UI/Event/Event_Petit.prefab";
    private const string PathNextReward = "Prefab/UI/Event/DialogContS_NextReward.prefab";
    public const string PathPetitCharaAsset = "ScriptableObject/EventPage/PetitEventChara.asset";
    public const string PathBannerBlank = "Img/Banner01/Banner01_00_000.png";

    public GameObject EventPage { get; private set; }
    public EventPageSubTutorial EventPageSubTutorial { get; private set; }

    /// <summary>
    /// Every assignment replaces EventPageSubTutorial with a new instance, even when the id does
    /// not change, so tutorial state from an earlier event is dropped. DownloadResource and Init
    /// then call DownLoad and Init on that new instance.
    /// </summary>
    public int EventId
    {
        get
        {
            return this.m_eventId;
        }
        private set
        {
            this.m_eventId = value;
            this.EventPageSubTutorial = new EventPageSubTutorial();
        }
    }

    /// <summary>
    /// Looked up in the master data on every read with no caching, so this and every property
    /// derived from it always follow the current EventId.
    /// </summary>
    public MEventObject MEventObj
    {
        get
        {
            MEventObject item = SysMaster.GetEventObjectPassEventId(this.EventId);
            return item;
        }
    }

    public Sys.EventType EventType
    {
        get
        {
            // The stored int is cast straight to the enum; a value matching no member reaches the
            // default branches below, which only call App.Assert.
            return (Sys.EventType)this.MEventObj.event_type;
        }
    }

    /// <summary>
    /// Returns null when the event has no program_id, so callers must check for null.
    /// </summary>
    public MProgramObject MProgramObj
    {
        get
        {
            MProgramObject mprogramObj = null;
            if (this.MEventObj.program_id != null)
            {
                mprogramObj = SysMaster.GetProgramObject((int)this.MEventObj.program_id);
            }
            return mprogramObj;
        }
    }

    public List<MEventPointRewardObject> MEventPointRewardObjList
    {
        get
        {
            List<MEventPointRewardObject> eventPointRewardObjList = SysMaster.GetEventPointRewardObjectList(this.EventId);
            return eventPointRewardObjList;
        }
    }

    /// <summary>
    /// Returns null, not an empty list, when the event has no event_story_id.
    /// </summary>
    public List<MStoryEventEpisodeObject> MStoryEventEpisodeObjList
    {
        get
        {
            List<MStoryEventEpisodeObject> result = null;
            if (this.MEventObj.event_story_id != null)
            {
                result = SysMaster.GetStoryEventEpisodeObjectList((int)this.MEventObj.event_story_id);
            }
            return result;
        }
    }

    public List<MEventCheerPlaceObject> MEventCheerPlaceObjList
    {
        get
        {
            List<MEventCheerPlaceObject> eventVoteCharaList = SysMaster.GetEventVoteCharaList(this.EventId);
            return eventVoteCharaList;
        }
    }

    /// <summary>
    /// Does not depend on EventId: it returns the last entry of the whole banner table, for example
    /// index 2 of a three-entry array, or null when the table is missing or empty.
    /// </summary>
    public MEventBannerObject MEventBannerObj
    {
        get
        {
            MEventBannerObject[] array = SysMaster.Instance.m_event_banner;
            if (array == null)
            {
                return null;
            }
            int num = array.Length;
            if (num == 0)
            {
                return null;
            }
            return array[num - 1];
        }
    }

    /// <summary>
    /// Init loads these categories one at a time, and UnloadResource unloads them together.
    /// </summary>
    private FixedStringAppCategory.ID[] stringIdList = new FixedStringAppCategory.ID[]
    {
        FixedStringAppCategory.ID.Event,
        FixedStringAppCategory.ID.D_StoryEvent,
        FixedStringAppCategory.ID.D_Event,
        FixedStringAppCategory.ID.D_Program,
        FixedStringAppCategory.ID.D_EventPointName
    };

    /// <summary>
    /// These lists are cleared and refilled while downloading a vote event, so they always hold
    /// the ids of the current event only.
    /// </summary>
    public List<int> cardIdList = new List<int>();
    public List<int> charaIdList = new List<int>();
    public EventPageVoteVoice eventPageVoteVoice;

    public EventPagePetitCharaData eventPagePetitCharaData;

    /// <summary>
    /// Each dialog is created on its first request, tagged with TagName, and reused on later
    /// requests.
    /// </summary>
    private UIDialogEventPtReward m_uiDialogRewarItem;
    private UIDialog m_nextRewardDialog;
    private UIDialogRewardList m_uiDialogRewardList;

    private int m_eventId;

    protected override void onAwake()
    {
    }

    /// <summary>
    /// Only a transition to Mypage_EventTop sets the id, and it falls back to event 1 when args
    /// lack EventIdKey. The stored value must be a boxed int, because any other type makes the
    /// unboxing cast throw.
    /// </summary>
    public void FromNext(AppScreen.ScreenType screen, Dictionary<string, object> args)
    {
        if (screen != AppScreen.ScreenType.Mypage_EventTop)
        {
        }
        else
        {
            if (args != null && args.ContainsKey(EventIdKey))
            {
                this.EventId = (int)args[EventIdKey];
            }
            else
            {
                this.EventId = 1;
            }
        }
    }

    public void FromJump(AppScreen.ScreenType screen)
    {
        if (screen != AppScreen.ScreenType.Mypage_EventTop)
        {
        }
    }

    /// <summary>
    /// Returning to a Season event sends the user to AppSceneEventPageCamp instead of this scene.
    /// Other types reassign EventId, which renews the tutorial, and reapply the static menu
    /// background.
    /// </summary>
    public void FromBack(int enumId)
    {
        if (SysMaster.GetEventObjectPassEventId(enumId).event_type == (int)Sys.EventType.Season)
        {
            AppSceneEventPageCamp.SceneNext(enumId);
        }
        else
        {
            this.EventId = enumId;
            staticMenuSet(this.EventId);
        }
    }

    /// <summary>
    /// Picks the download set for the event type and yields a single frame; this coroutine does not
    /// poll for the queued downloads to finish.
    /// </summary>
    public IEnumerator DownloadResource()
    {
        switch (this.EventType)
        {
            case Sys.EventType.Normal:
                downloadNormalEvent();
                break;
            case Sys.EventType.Season:
                downloadCampEvent();
                break;
            case Sys.EventType.Etude:
                downloadEtudeEvent();
                break;
            case Sys.EventType.Vote:
                downloadVoteEvent();
                break;
            case Sys.EventType.Petit:
                downloadPetitEvent();
                break;
            case Sys.EventType.Outing:
                downloadOutingEvent();
                break;
            default:
                App.Assert("EventTypeが正しいものではありません。 EventType:" + (int)this.EventType);
                break;
        }
        yield return null;
    }

    private void download(string path_, Action<string> finishDel_ = null)
    {
        // Every download is tagged with TagName so UnloadResource releases it; finishDel_ is
        // handed to AppResourceManager.Download unchanged.
        AppResourceManager.Download(path_, TagName, finishDel_);
    }

    /// <summary>
    /// Petit cue sheets are removed by name before the tag is released, and the vote voice helper
    /// is removed first.
    /// </summary>
    public void UnloadResource()
    {
        if (eventPageVoteVoice != null)
        {
            eventPageVoteVoice.Remove();
            eventPageVoteVoice = null;
        }
        if (eventPagePetitCharaData != null)
        {
            unloadPetitEvet();
        }
        AppTagManager.ReleaseTags(TagName);
        SysString.UnloadCategory(stringIdList);
    }

    public IEnumerator Init()
    {
        // Each category must report loaded before the next one starts, so the categories load
        // strictly in order.
        var _stringCount = stringIdList.Length;
        for (var count = 0; count < _stringCount; count++)
        {
            FixedStringManager.Instance.LoadCategoryAsync(stringIdList[count]);
            while (!FixedStringManager.Instance.IsLoaded(stringIdList[count]))
            {
                yield return null;
            }
        }
        EventPageSubTutorial.Init();
        // Normal, Season and Etude share one prefab, while Vote, Petit and Outing each have their
        // own. An unknown type leaves EventPage unset.
        switch (this.EventType)
        {
            case Sys.EventType.Normal:
            case Sys.EventType.Season:
            case Sys.EventType.Etude:
                EventPage = AppUIManager.CreateInstance(PathEvent, App.UI.Main, TagName);
                break;
            case Sys.EventType.Vote:
                EventPage = AppUIManager.CreateInstance(PathEventVote, App.UI.Main, TagName);
                break;
            case Sys.EventType.Petit:
                EventPage = AppUIManager.CreateInstance(PathEventPetit, App.UI.Main, TagName);
                break;
            case Sys.EventType.Outing:
                EventPage = AppUIManager.CreateInstance("Prefab/UI/Event/Event_Outing.prefab", App.UI.Main, TagName);
                break;
            default:
                App.Assert("EventTypeが正しいものではありません。 EventType:" + (int)this.EventType);
                break;
        }
        yield return null;
    }

    public void UpdateStart()
    {
        // A non-OK status opens the network error dialog and returns without calling eventStart,
        // so the page's main component is not initialized.
        SysRequestEventPage.Event(EventId, delegate (enStatusCode statusCode)
        {
            if (statusCode != enStatusCode.OK)
            {
                DialogNetworkError.OpenTop(statusCode);
                return;
            }
            eventStart();
        });
    }

    /// <summary>
    /// Uses the component that matches the prefab Init created for the same type; GetComponent
    /// relies on that pairing.
    /// </summary>
    void eventStart()
    {
        switch (this.EventType)
        {
            case Sys.EventType.Normal:
            case Sys.EventType.Season:
            case Sys.EventType.Etude:
                EventPage.GetComponent<EventPageMain>().Init(EventId);
                break;
            case Sys.EventType.Vote:
                // Vote events initialize the static event menu before the vote page itself.
                EventStaticMenu.Init(EventId);
                EventPage.GetComponent<EventPageVoteMain>().Init(EventId);
                break;
            case Sys.EventType.Petit:
                EventPage.GetComponent<EventPagePetitMain>().Init(EventId);
                break;
            case Sys.EventType.Outing:
                EventPage.GetComponent<EventPageOutingMain>().Init(EventId);
                break;
            default:
                App.Assert("EventTypeが正しいものではありません。 EventType:" + (int)this.EventType);
                break;
        }
    }

    /// <summary>
    /// Static entry point. Season events go to the camp scene. For every other type, the id is
    /// boxed into the args under EventIdKey and the menu background is switched before moving to
    /// Mypage_EventTop, where FromNext reads the id.
    /// </summary>
    public static void SceneNext(int eventId_)
    {
        if (SysMaster.GetEventObjectPassEventId(eventId_).event_type == (int)Sys.EventType.Season)
        {
            AppSceneEventPageCamp.SceneNext(eventId_);
        }
        else
        {
            object eventId = eventId_;
            var args = new KeyValuePair<string, object>[]
            {
                new KeyValuePair<string, object>(AppSceneEventPage.EventIdKey, eventId)
            };
            staticMenuSet(eventId_);
            AppSceneManager.Next(AppScreen.ScreenType.Mypage_EventTop, args);
        }
    }

    static void staticMenuSet(int eventId_)
    {
        // When no StaticMenu instance exists, the background change is skipped.
        if (MonoSingleton<StaticMenu>.Instance != null)
        {
            MonoSingleton<StaticMenu>.Instance.BgSetEvent(eventId_);
        }
    }

    /// <summary>
    /// Downloads shared by every event type: the petit result dialog, the next-reward dialog
    /// prefab, the tutorial, the reward list, and the reward item of the next reward, which
    /// EventPageNextRewardData works out for this EventId.
    /// </summary>
    private void downloadCommonEvent()
    {
        SysDownload.CreateDialogResult_Petit(TagName);
        download(PathNextReward);
        EventPageSubTutorial.DownLoad();
        SysDownload.CreateGetEventRewardList(EventId, TagName);
        EventPageNextRewardData _eventPageNextRewardData = new EventPageNextRewardData(EventId);
        ItemEventInfoObject[] _iteminfoObjectArray = { _eventPageNextRewardData.ItemEventInfoObject };
        SysDownload.CreateGetRewardEventPt(_iteminfoObjectArray, TagName);
    }

    private void downloadNormalEvent()
    {
        downloadCommonEvent();
        // Normal, Season, Etude and Outing all build the background path the same way from
        // event_resource_no.
        int _eventPath = MEventObj.event_resource_no;
        download(string.Format(BgPath, _eventPath));
        download(PathEvent);
    }

    private void downloadCampEvent()
    {
        downloadCommonEvent();
        int _eventPath = MEventObj.event_resource_no;
        download(string.Format(BgPath, _eventPath));
        download(PathEvent);
        // Only Season events download an item icon, and only when item_icon_id is set.
        if (MEventObj.item_icon_id != null)
        {
            download(SysPath.GetEventItem((int)MEventObj.item_icon_id));
        }
    }

    private void downloadEtudeEvent()
    {
        downloadCommonEvent();
        int _eventPath = MEventObj.event_resource_no;
        download(string.Format(BgPath, _eventPath));
        download(PathEvent);
    }

    private void downloadVoteEvent()
    {
        downloadCommonEvent();
        // Both lists gain one entry per cheer place in the same order, so index i of cardIdList
        // and index i of charaIdList describe the same card. For example, cards 10 and 20 give
        // cardIdList [10, 20] and charaIdList holding the chara_id of each.
        this.cardIdList.Clear();
        this.charaIdList.Clear();
        // MEventCheerPlaceObjList queries the master data on every access, including each access
        // inside the loop.
        int num = this.MEventCheerPlaceObjList.Count;
        for (int i = 0; i < num; i++)
        {
            int cardId = this.MEventCheerPlaceObjList[i].card_id1;
            download(SysPath.GetCard20(cardId));
            this.cardIdList.Add(cardId);
            this.charaIdList.Add(SysMaster.GetCardObject(cardId).chara_id);
        }
        // The voice helper is created when missing; UnloadResource drops it so the next event
        // gets a new one.
        if (eventPageVoteVoice == null)
        {
            eventPageVoteVoice = new EventPageVoteVoice(EventId);
        }
        if (eventPageVoteVoice != null)
        {
            eventPageVoteVoice.Download();
        }
        EventStaticMenu.Download();
        download(PathEventVote);
    }

    /// <summary>
    /// The voice and card to download depend on the character data chosen from the asset, so they
    /// are queued inside the asset's completion callback. The blank banner and the petit prefab are
    /// queued straight away.
    /// </summary>
    private void downloadPetitEvent()
    {
        downloadCommonEvent();
        download(PathPetitCharaAsset,
            delegate (string str)
            {
                // The asset needs an entry for this EventId, because the loop below reads the
                // eventPagePetitCharaData chosen here.
                getCharaDataMain();
                int num = eventPagePetitCharaData.voiceDataList.Count;
                for (int i = 0; i < num; i++)
                {
                    VoiceData _charaData = eventPagePetitCharaData.voiceDataList[i];
                    // Each voice needs both its .acb and .awb file, named from its Type folder and
                    // CueSheet.
                    download(string.Format("Sound/{0}/{1}.acb", _charaData.Type, _charaData.CueSheet));
                    download(string.Format("Sound/{0}/{1}.awb", _charaData.Type, _charaData.CueSheet));
                }
                download(SysPath.GetCard20(eventPagePetitCharaData.cardId));
            });
        download(PathBannerBlank);
        download(PathEventPetit);
    }

    /// <summary>
    /// Removes the cue sheet of each voice in the chosen character data, matching the sheets
    /// downloadPetitEvent fetched.
    /// </summary>
    private void unloadPetitEvet()
    {
        int num = eventPagePetitCharaData.voiceDataList.Count;
        for (int i = 0; i < num; i++)
        {
            MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet(eventPagePetitCharaData.voiceDataList[i].CueSheet);
        }
    }

    private void downloadOutingEvent()
    {
        downloadCommonEvent();
        int _eventPath = MEventObj.event_resource_no;
        download(string.Format(BgPath, _eventPath));
        download("Prefab/UI/Event/Event_Outing.prefab");
    }

    /// <summary>
    /// Loads the asset already downloaded under TagName and searches its entries in order. The
    /// first entry whose eventId matches wins, and any later duplicates are ignored.
    /// </summary>
    private void getCharaDataMain()
    {
        var loadObj = AppResourceManager.Load<EventPagePetitScriptableObject>(PathPetitCharaAsset, TagName);
        List<EventPagePetitEventSheet> _charaDataList = new List<EventPagePetitEventSheet>();
        _charaDataList = loadObj.charaDataLsit;
        int num = _charaDataList.Count;
        for (int i = 0; i < num; i++)
        {
            if (_charaDataList[i].eventId == EventId)
            {
                selectCharaData(_charaDataList[i].eventPagePetitCharaDataList);
                return;
            }
        }
    }

    /// <summary>
    /// Random.Next(0, n) returns 0 to n - 1, so each entry is equally likely; for example, three
    /// entries give index 0, 1 or 2. The list must not be empty, because the lookup then has no
    /// index 0.
    /// </summary>
    private void selectCharaData(List<EventPagePetitCharaData> eventPagePetitCharaDataList_)
    {
        int _num = eventPagePetitCharaDataList_.Count;
        System.Random _rand = new System.Random();
        var _selectId = _rand.Next(0, _num);
        eventPagePetitCharaData = eventPagePetitCharaDataList_[_selectId];
    }

    /// <summary>
    /// Etude variant. A NextRewardPoint of zero or less means no further fixed reward, so the text
    /// dialog shows the maximum points and the loop interval instead of the reward item.
    /// </summary>
    public void NextRewardDialogOpen(EventPageEtudeData.EtudeNextRewardData nextRewardData_)
    {
        string _unit = SysString.GetCommon(FixedStringAppStringCmn.ID.UnitPt);
        string _pointName = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Point);
        if (nextRewardData_.NextRewardPoint <= 0)
        {
            nextRewardDialogOpen(nextRewardData_.EventMaxPoint, nextRewardData_.LoopIntervalPoint, _unit, _pointName);
        }
        else
        {
            nextRewardDialogOpen(nextRewardData_.NextRewardPoint, nextRewardData_.InfoObj, _unit, _pointName);
        }
    }

    public void NextOutingEventRewardDialogOpen(EventPageOutingRewardData rewardData_)
    {
        // Outing variant. It also falls back to the plain text dialog when no reward spot is set,
        // since the item dialog needs a spot value.
        if (rewardData_.NextRewardPoint <= 0 || rewardData_.NextRewardSpot == null)
        {
            nextOutingEventRewardDialogOpen();
        }
        else
        {
            nextOutingEventRewardDialogOpen(rewardData_.NextRewardPoint, rewardData_.ItemEventInfoObject, rewardData_.NextRewardSpot.Value);
        }
    }

    public void NextRewardDialogOpen(EventPageNextRewardData nextRewardData_, string unit_, string pointName_)
    {
        if (nextRewardData_.NextRewardPoint <= 0)
        {
            nextRewardDialogOpen(nextRewardData_.EventMaxPoint, nextRewardData_.LoopIntervalPoint, unit_, pointName_);
        }
        else
        {
            nextRewardDialogOpen(nextRewardData_.NextRewardPoint, nextRewardData_.ItemEventInfoObject, unit_, pointName_);
        }
    }

    void nextRewardDialogOpen(int nextRewardPoint_, ItemEventInfoObject itemEventInfoObject_, string unit_, string pointName_)
    {
        // The "#,0" format adds group separators, so 12345 becomes "12,345" under a culture that
        // groups with commas.
        string _uiText = string.Format(SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Dialog_Text03), nextRewardPoint_.ToString("#,0"), unit_);
        string _titleText = string.Format(SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Dialog_Title03), pointName_);
        NextRewardDialogOpenCommon(_uiText, _titleText, itemEventInfoObject_);
    }

    void nextOutingEventRewardDialogOpen(int nextRewardPoint_, ItemEventInfoObject itemEventInfoObject_, Sys.OutingSpot nextRewardSpot)
    {
        string _uiText = string.Format(SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Dialog_Text01), nextRewardPoint_.ToString("#,0"));
        string _titleText = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Dialog_Title01);
        NextOutingEventRewardDialogOpen(_uiText, _titleText, itemEventInfoObject_, nextRewardSpot);
    }

    /// <summary>
    /// The title is fixed when the dialog is first created; later calls pass only the new text and
    /// item to In.
    /// </summary>
    public void NextRewardDialogOpenCommon(string uiText_, string titleText_, ItemEventInfoObject itemEventInfoObject_)
    {
        if (m_uiDialogRewarItem == null)
        {
            m_uiDialogRewarItem = UIDialogManagerEvent.CreateGetRewardEventPt(titleText_, () => { }, App.UI.Front, TagName);
        }
        m_uiDialogRewarItem.In(uiText_, itemEventInfoObject_, null);
    }

    void NextOutingEventRewardDialogOpen(string uiText_, string titleText_, ItemEventInfoObject itemEventInfoObject_, Sys.OutingSpot nextRewardSpot)
    {
        if (m_uiDialogRewarItem == null)
        {
            m_uiDialogRewarItem = UIDialogManagerEvent.CreateGetRewardEventPt(titleText_, () => { }, App.UI.Front, TagName);
        }
        m_uiDialogRewarItem.In(uiText_, EventId, nextRewardSpot, itemEventInfoObject_, null);
    }

    void nextRewardDialogOpen(int eventMaxPoint_, int? loopIntervalPoint_, string unit_, string pointName_)
    {
        // A missing loop interval is shown as 0; for example, max 50000 with no interval gives
        // "50,000" and "0".
        int _loopInterval = loopIntervalPoint_ == null ? 0 : (int)loopIntervalPoint_;
        string _uiText = string.Format(SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Dialog_Blank02), eventMaxPoint_.ToString("#,0"), unit_, _loopInterval.ToString("#,0"), unit_);
        string _titleText = string.Format(SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Dialog_Title03), pointName_);
        NextRewardDialogOpenCommon(_uiText, _titleText);
    }

    void nextOutingEventRewardDialogOpen()
    {
        string _uiText = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Dialog_Text17);
        string _titleText = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Dialog_Title01);
        NextRewardDialogOpenCommon(_uiText, _titleText);
    }

    public void NextRewardDialogOpenCommon(string uiText_, string titleText_)
    {
        // Created once with the first title and text. The OK button closes it through Out, and
        // later calls only reopen it with In(null, null), so new text passed after creation does
        // not reach the dialog.
        if (m_nextRewardDialog == null)
        {
            m_nextRewardDialog = UIDialogManager.CreateSimple_Po(UIDialog.Icon.Reward, titleText_, uiText_, SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_Ok), (obj) =>
            {
                m_nextRewardDialog.Out(obj2 =>
                {
                }, null);
            }, App.UI.Front, TagName);
        }
        m_nextRewardDialog.In(null, null);
    }

    public void RewardListDialogOpen(UIDialogRewardListScrollMain.RewardTab rewardTab_)
    {
        if (m_uiDialogRewardList == null)
        {
            m_uiDialogRewardList = UIDialogManagerEvent.CreateGetEventRewardList(EventId, () => { }, App.UI.Front, TagName);
        }
        // Ranking border info is passed only when a mypage event response is stored; otherwise the
        // list opens without it.
        if (Comm.ApiCommManager.Instance.DataStoreReader.MypageEventmypage == null)
        {
            m_uiDialogRewardList.In(rewardTab_, null, null, null);
        }
        else
        {
            var rankingBorderInfo = Comm.ApiCommManager.Instance.DataStoreReader.MypageEventmypage.body.ranking_border_info;
            m_uiDialogRewardList.In(rewardTab_, rankingBorderInfo, null, null);
        }
    }

    public void HowToDialogOpen()
    {
        EventPageSubTutorial.In();
    }

    /// <summary>
    /// Static hook that does nothing when no scene instance exists. Only Petit pages react, by
    /// refreshing with the current EventId; the other types ignore it.
    /// </summary>
    public static void Refresh()
    {
        if (AppSceneEventPage.Instance != null)
        {
            switch (AppSceneEventPage.Instance.EventType)
            {
                case Sys.EventType.Petit:
                    AppSceneEventPage.Instance.EventPage.GetComponent<EventPagePetitMain>().Refresh(AppSceneEventPage.Instance.EventId);
                    break;
            }
        }
    }
}
