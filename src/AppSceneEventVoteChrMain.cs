/*
 * Sets up and tears down the vote event screen for one character in one event. FromNext reads
 * event_id and chara_id from the navigation arguments and builds, in order, AppSceneData (master
 * records, asserted to exist and to belong to a Vote event), EventData (display status, points,
 * ranking) and PathData (asset paths), each keyed by that data. DownloadResource then requests the
 * assets, adding more once voting has ended. Init loads the string categories, builds EventString
 * and instantiates the panel, and UpdateStart starts it. The UI collider switched on in Init is
 * switched off again only when the panel's start callback fires.
 */
using Comm.Core.Api.GenericObjects.Master.MCard;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

public class AppSceneEventVoteChrMain : AppScene<AppSceneEventVoteChrMain>, IAppScene
{
    /// <summary>
    /// Lookup of the master records for one event and character pair. Every other nested class is
    /// built from it, so its asserts run before any path or status is derived.
    /// </summary>
    public class AppSceneData
    {

        #region Properties

        public int EventId { get; private set; }

        public int CharaId { get; private set; }

        public Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject EventObject { get; private set; }

        public Comm.Core.Api.GenericObjects.Master.MEventCheerPlace.MEventCheerPlaceObject CheerPlaceObject { get; private set; }

        #endregion Properties

        public AppSceneData(int eventId, int charaId)
        {
            // Checks that the cheer-place master table is loaded and non-empty before looking up
            // the record for this event and character.
            var eventList = SysMaster.Instance.m_event_cheer_place;
            App.Assert(eventList != null && eventList.Length != 0, "m_event_cheer_place is null");
            CheerPlaceObject = SysMaster.GetEventVoteChara(eventId, charaId);
            App.Assert(CheerPlaceObject != null, "m_event_cheer_place is null : event_id is " + eventId + " : chara_id is " + charaId);
            EventId = eventId;
            CharaId = charaId;
            // The card_id3 of the cheer-place record is the card whose SD and card images PathData
            // uses; here it is only checked, and the card object itself is not kept.
            var cardObject = SysMaster.GetCardObject(CheerPlaceObject.card_id3);
            App.Assert(cardObject != null, "SysMaster.GetCardObject is null : cardId is " + CheerPlaceObject.card_id3);
            var eventObject = SysMaster.GetEventObjectPassEventId(eventId);
            App.Assert(eventObject != null, "SysMaster.GetEventObjectPassEventId is null : eventId is " + eventId);
            EventObject = eventObject;
            // event_type is compared as a nullable int, so a null event_type also fails the Vote
            // check.
            App.Assert((int?)Sys.EventType.Vote == eventObject.event_type, "event_type is not Vote : event_type is " + eventObject.event_type);
        }
    }

    /// <summary>
    /// Asset paths for the screen. The instance paths depend on the character's card and team,
    /// while the constants are shared and also read directly by EventData and
    /// EventVoteChrMainBase.SdChrBase.
    /// </summary>
    public class PathData
    {
        #region Variables

        public const string Path_Event_Vote_ChrMain = "Prefab/UI/Event/Event_Vote_ChrMain.prefab";

        public const string Path_Event_Vote_ChrMain_Msg = "Prefab/UI/Event/Event_Vote_ChrMain_Msg.prefab";

        public const string Path_SdChr01 = "Prefab/3D/ShowMain/SdChr/SdChr01.prefab";


        public const string Path_TouchScreen = "Prefab/UI/Dialog/TouchScreen.prefab";

        public const string Path_InputAsset = "ScriptableObject/Character/Character.asset";

        public const string Path_DialogContL_InputPt = "Prefab/UI/Event/DialogContL_InputPt.prefab";

        public const string Path_DialogContS_NextReward = "prefab/UI/Event/DialogContS_NextReward.prefab";

        public const string Path_EffHeart = "Prefab/3D/EtudeMain/Eff/Eff_Heart.prefab";

        // 使用するオプションパーツ.
        public const string Path_Tool_Megaphone = "Prefab/3D/OptionParts/Tool_Megaphone.prefab";


        public const string Path_Event_Vote_Cutin = "Prefab/UI/Event/Event_Vote_Cutin.prefab";
        public const string Path_DialogContM_YellPtResult = "Prefab/UI/Event/DialogContM_YellPtResult.prefab";

        public const string Path_BaseSdChr = "Prefab/3D/Event/Event_Vote_SdChr01.prefab";

        /// <summary>
        /// Formatted with the character id padded to three digits, e.g. CharaId 7 gives
        /// Img/VotePoster/VotePoster_007.png.
        /// </summary>
        private const string Path_PosterBase = "Img/VotePoster/VotePoster_{0:000}.png";
        /// <summary>
        /// Formatted with the character's team_type padded to two digits, e.g. 3 gives
        /// Img/VoteBg/VoteBg_03.png.
        /// </summary>
        private const string Path_MsgBgBase = "Img/VoteBg/VoteBg_{0:00}.png";

        #endregion Variables


        #region Properties

        public string PathSdTexture { get; private set; }

        public string PathChrTexture { get; private set; }

        public string PathPosterTexture { get; private set; }

        public string PathTitleIcon { get; private set; }

        public string PathMsgChrTexture { get; private set; }

        public string PathMsgBgTexture { get; private set; }

        #endregion Properties

        public PathData(AppSceneData sceneData)
        {
            PathSdTexture = SysPath.GetSdChr(sceneData.CheerPlaceObject.card_id3);
            PathChrTexture = SysPath.GetCard20(sceneData.CheerPlaceObject.card_id3);
            PathPosterTexture = string.Format(Path_PosterBase, sceneData.CharaId);
            PathTitleIcon = SysPath.GetIcon((int)Sys.ItemType.VotePoint, null);

            // card_id_thanks is optional; when it is null PathMsgChrTexture stays null and
            // DownloadResource skips it.
            if (sceneData.CheerPlaceObject.card_id_thanks != null) PathMsgChrTexture = SysPath.GetCard20((int)sceneData.CheerPlaceObject.card_id_thanks);

            var charaObject = SysMaster.GetCharaObject(sceneData.CharaId);
            PathMsgBgTexture = string.Format(Path_MsgBgBase, charaObject.team_type);
        }

        /// <summary>
        /// Assets needed in every vote section. The megaphone, thanks card and message background
        /// are left out here and requested by DownloadResource only after voting has ended.
        /// </summary>
        public string[] DownloadPathList()
        {
            return new string[] {
                PathSdTexture,
                PathChrTexture,
                PathPosterTexture,
                PathTitleIcon,
                Path_Event_Vote_ChrMain,
                Path_Event_Vote_ChrMain_Msg,
                Path_DialogContL_InputPt,
                Path_DialogContS_NextReward,
                Path_SdChr01,
                Path_BaseSdChr,
                Path_TouchScreen,
                Path_InputAsset,
                Path_EffHeart,
            };
        }
    }

    /// <summary>
    /// Runtime state of the screen: the display status chosen by ChangeEventStatus, plus values
    /// that are read from SysUser, SysMaster and the cached API data on every access, so they
    /// follow the latest points rather than the values at construction.
    /// </summary>
    public class EventData
    {
        /// <summary>
        /// VoteBefore and VoteAfter are chosen by the caller while voting is open; the two VoteEnd
        /// values are chosen by ChangeEventStatus from CheerPoint once the section is End.
        /// </summary>
        public enum EnumEventStatus
        {
            VoteBefore,
            VoteAfter,
            VoteEndVoted,
            VoteEndNoVote,
        }

        #region Properties

        public EnumEventStatus EventStatus { get; private set; }

        public long HaveCheerPoint { get { return SysUser.GetVoteEventPoint(m_sceneData.EventId); } }

        /// <summary>
        /// The cheer_point of the user's record for this character, or 0 when there is no record,
        /// which ChangeEventStatus treats as not voted.
        /// </summary>
        public long CheerPoint
        {
            get
            {
                var cheerPlaceObject = SysUser.GetEventVoteChara(m_sceneData.EventId, m_sceneData.CharaId);
                return (cheerPlaceObject == null) ? 0 : cheerPlaceObject.cheer_point;
            }
        }

        public Sys.VoteSection VoteSection { get { return SysMaster.GetEventVoteSection(m_sceneData.EventId); } }

        /// <summary>
        /// Animation names follow EventStatus one to one; the default arm makes any unlisted value
        /// play the VoteBefore animation.
        /// </summary>
        public string EventAnimeNameAct
        {
            get
            {
                switch (EventStatus)
                {
                    default:
                    case EnumEventStatus.VoteBefore:
                        return "Act_801_Support_Ui_01";
                    case EnumEventStatus.VoteAfter:
                        return "Act_801_Support_Ui_02";
                    case EnumEventStatus.VoteEndVoted:
                        return "Act_801_Support_Ui_03";
                    case EnumEventStatus.VoteEndNoVote:
                        return "Act_801_Support_Ui_04";
                }
            }
        }

        /// <summary>
        /// Same status mapping as EventAnimeNameAct, for the face animator.
        /// </summary>
        public string EventAnimeNameFace
        {
            get
            {
                switch (EventStatus)
                {
                    default:
                    case EnumEventStatus.VoteBefore:
                        return "Face_Support_Ui01";
                    case EnumEventStatus.VoteAfter:
                        return "Face_Support_Ui02";
                    case EnumEventStatus.VoteEndVoted:
                        return "Face_Support_Ui03";
                    case EnumEventStatus.VoteEndNoVote:
                        return "Face_Support_Ui04";
                }
            }
        }

        public string EventAnimeNameAngle
        {
            get { return "Angle_Base"; }
        }

        public string EventAnimeNameShadow
        {
            get { return "Shadow_On"; }
        }

        #region CutIn

        /// <summary>
        /// In every cut-in phase the shadow stays off; only the angle, act and face animations
        /// change between phases.
        /// </summary>
        public string EventCutInAnimeNameAngleIn { get { return "Angle_Base"; } }
        public string EventCutInAnimeNameAngleOn { get { return "Angle_Base"; } }
        public string EventCutInAnimeNameAngleOut { get { return "Angle_Base_Out"; } }
        public string EventCutInAnimeNameAngleOff { get { return "Angle_Base_Off"; } }

        public string EventCutInAnimeNameShadowIn { get { return "Shadow_Off"; } }
        public string EventCutInAnimeNameShadowOn { get { return "Shadow_Off"; } }
        public string EventCutInAnimeNameShadowOut { get { return "Shadow_Off"; } }
        public string EventCutInAnimeNameShadowOff { get { return "Shadow_Off"; } }

        public string EventCutInAnimeNameActIn { get { return "Act_801_Support_Cut_00"; } }
        public string EventCutInAnimeNameActOn { get { return "Act_801_Support_Cut_01"; } }
        public string EventCutInAnimeNameActOff { get { return "Act_801_Support_Cut_02"; } }

        public string EventCutInAnimeNameFaceIn { get { return "Face_Support_Cut00"; } }
        public string EventCutInAnimeNameFaceOn { get { return "Face_Support_Cut01"; } }
        public string EventCutInAnimeNameFaceOff { get { return "Face_Support_Cut02"; } }

        #endregion CutIn


        /// <summary>
        /// Rank of this character, found by chara_id in the ranking list of the cached mypage
        /// event-cheer data, or in the cheer-vote data right after a vote (VoteAfter). It stays 0
        /// when the character is not listed.
        /// </summary>
        public long YellRanking
        {
            get
            {
                uint rank = 0;

                switch (EventStatus)
                {
                    default:
                    case EnumEventStatus.VoteBefore:
                    case EnumEventStatus.VoteEndVoted:
                    case EnumEventStatus.VoteEndNoVote:
                        {
                            int max = Comm.ApiCommManager.Instance.DataStoreReader.MypageEventcheer.body.ranking_info.Length;
                            for (int i = 0; i < max; ++i)
                            {
                                var rankingInfoObject = Comm.ApiCommManager.Instance.DataStoreReader.MypageEventcheer.body.ranking_info[i];
                                if (m_sceneData.CharaId == rankingInfoObject.chara_id)
                                {
                                    rank = rankingInfoObject.ranking;
                                    break;
                                }
                            }
                        }
                        break;
                    case EnumEventStatus.VoteAfter:
                        {
                            int max = Comm.ApiCommManager.Instance.DataStoreReader.CheerVote.body.ranking_info.Length;
                            for (int i = 0; i < max; ++i)
                            {
                                var rankingInfoObject = Comm.ApiCommManager.Instance.DataStoreReader.CheerVote.body.ranking_info[i];
                                if (m_sceneData.CharaId == rankingInfoObject.chara_id)
                                {
                                    rank = rankingInfoObject.ranking;
                                    break;
                                }
                            }
                        }
                        break;
                }

                return rank;
            }
        }

        /// <summary>
        /// Points still missing for the title, formatted with thousands separators. For example,
        /// border 10000 and CheerPoint 2500 give "7,500". Once the title is earned it returns "-".
        /// </summary>
        public string UpToTitleEarn
        {
            get
            {
                if (TitleAlreadyGet == false)
                {
                    // Only reached when TitleAlreadyGet is false, which requires a non-null
                    // title_border_point, so the cast to long never meets null here.
                    var ret = (long)m_sceneData.EventObject.title_border_point - CheerPoint;
                    return ret.ToString("#,0");
                }
                return "-";
            }
        }

        /// <summary>
        /// True once CheerPoint reaches the border. Because the comparison is lifted to long?, a
        /// null title_border_point makes it false, so the title counts as already earned.
        /// </summary>
        public bool TitleAlreadyGet
        {
            get
            {
                if (((long?)m_sceneData.EventObject.title_border_point > CheerPoint) == false)
                    return true;

                return false;
            }
        }

        /// <summary>
        /// Reads self_ranking_date from the same data source that YellRanking uses for the current
        /// status, so the date matches the rank. System.DateTime.Parse throws on a null or
        /// unparsable string.
        /// </summary>
        public System.DateTime RankingDate
        {
            get
            {
                switch (EventStatus)
                {
                    default:
                    case EnumEventStatus.VoteBefore:
                    case EnumEventStatus.VoteEndVoted:
                    case EnumEventStatus.VoteEndNoVote:
                        return System.DateTime.Parse(Comm.ApiCommManager.Instance.DataStoreReader.MypageEventcheer.body.self_ranking_date);
                    case EnumEventStatus.VoteAfter:
                        return System.DateTime.Parse(Comm.ApiCommManager.Instance.DataStoreReader.CheerVote.body.self_ranking_date);
                }
            }
        }
        #endregion Properties

        private AppSceneData m_sceneData;

        private RuntimeAnimatorController m_baseSdChrAnimator;

        /// <summary>
        /// Starts at VoteBefore. When voting has ended, ChangeEventStatus ignores that value and
        /// picks VoteEndVoted or VoteEndNoVote instead.
        /// </summary>
        public EventData(AppSceneData sceneData)
        {
            m_sceneData = sceneData;
            ChangeEventStatus(EnumEventStatus.VoteBefore);

            // IsEventVoteFavorite is set only after voting has ended and only when the user's
            // favourite for this event is this character; otherwise it stays false.
            if (VoteSection == Sys.VoteSection.End)
            {
                var favorite = SysUser.GetEventVoteFavorite(m_sceneData.EventId);
                if (favorite != null)
                {
                    if (favorite.chara_id == m_sceneData.CharaId)
                        IsEventVoteFavorite = true;
                }
            }

            if (IsEventVoteFavorite)
            {
                var v = SysMaster.GetCharaObject(m_sceneData.CharaId);
            }
        }

        /// <summary>
        /// The requested status is used only while VoteSection is not End. After the end, status
        /// comes from CheerPoint: 1 or more gives VoteEndVoted, 0 gives VoteEndNoVote.
        /// </summary>
        public void ChangeEventStatus(EnumEventStatus eventStatus)
        {
            if (VoteSection == Sys.VoteSection.End)
            {
                if (0 < CheerPoint)
                {
                    EventStatus = EnumEventStatus.VoteEndVoted;
                }
                else
                {
                    EventStatus = EnumEventStatus.VoteEndNoVote;
                }
            }
            else
            {
                EventStatus = eventStatus;
            }

        }

        public bool IsEventVoteFavorite { get; private set; }

        /// <summary>
        /// Instantiates the base SD prefab on the first call and caches its Animator's controller,
        /// so every SdChrBase shares one controller. The instance is tagged with TagName, the tag
        /// UnloadResource passes to AppTagManager.ReleaseTags.
        /// </summary>
        public RuntimeAnimatorController SdRuntimeAnimatorController()
        {
            if (m_baseSdChrAnimator == null)
            {
                var baseObj = AppUIManager.CreateInstance(PathData.Path_BaseSdChr, App.UI.Main, TagName);
                m_baseSdChrAnimator = baseObj.GetComponent<Animator>().runtimeAnimatorController;
            }
            return m_baseSdChrAnimator;
        }
    }

    /// <summary>
    /// Builds the screen's texts. It is constructed in Init after the string categories are loaded,
    /// and it takes the vote section and favourite flag as they were at that moment.
    /// </summary>
    public class EventString
    {
        #region Properties

        public string CharaName { get; private set; }

        public string CharaNameTitle { get; private set; }
        #endregion

        private Sys.VoteSection m_voteSection;
        private bool m_isFavoritChara;

        private AppSceneData m_sceneData;

        public EventString(AppSceneData sceneData, Sys.VoteSection voteSection, bool isFavoritChara)
        {
            m_sceneData = sceneData;
            m_voteSection = voteSection;
            m_isFavoritChara = isFavoritChara;
            CharaName = SysString.GetCharaFullName(sceneData.CharaId);
            // Title variant of the name, with each full-width space replaced by an ASCII space.
            CharaNameTitle = CharaName.Replace("　", " ");
        }

        /// <summary>
        /// Returns four slots, any of which may be null. All stay null for None or an unknown
        /// section; three are filled while voting is open; after the end, the fourth is filled only
        /// for the favourite character.
        /// </summary>
        public string[] StaticMenu()
        {
            string[] str = new string[4];
            switch (m_voteSection)
            {
                case Sys.VoteSection.None:
                default:

                    break;
                case Sys.VoteSection.Normal:
                case Sys.VoteSection.BeforeEnd:
                    str[0] = getStringEvent(FixedStringAppStringEvent.ID.Ev_Title05);
                    str[1] = getStringEvent(FixedStringAppStringEvent.ID.Ev_Title10_FlowText01);
                    str[2] = getStringEvent(FixedStringAppStringEvent.ID.Ev_Title10_FlowText02);
                    str[3] = null;
                    break;
                case Sys.VoteSection.End:
                    str[0] = getStringEvent(FixedStringAppStringEvent.ID.Ev_Title05);
                    str[1] = getStringEvent(FixedStringAppStringEvent.ID.Ev_Title03_FlowText02);
                    str[2] = getStringEvent(FixedStringAppStringEvent.ID.Ev_Title03_FlowText04);
                    str[3] = null;
                    if (m_isFavoritChara)
                    {
                        str[3] = getStringEvent(FixedStringAppStringEvent.ID.Ev_Title03_FlowText05);
                    }
                    break;
            }
            return str;
        }

        public string DialogNextRewardTitle()
        {
            return getStringEvent(FixedStringAppStringEvent.ID.Ev_Dialog_Title09);
        }

        public string DialogNextRewardText(string point)
        {
            return stringFormat(getStringEvent(FixedStringAppStringEvent.ID.Ev_Dialog_Text08), point);
        }

        public string DialogNextRewardAlreadyText()
        {
            return getStringEvent(FixedStringAppStringEvent.ID.Ev_Dialog_Text13);
        }

        public string DialogInputPtTitle()
        {
            return getStringEvent(FixedStringAppStringEvent.ID.Ev_SendYell);
        }

        public string DialogInputPtButton()
        {
            return getStringEvent(FixedStringAppStringEvent.ID.Ev_SendYell);
        }

        public string DialogInputPtUnownedTitle()
        {
            return getStringEvent(FixedStringAppStringEvent.ID.Ev_Dialog_Title10);
        }

        public string DialogInputPtUnownedText()
        {
            return getStringEvent(FixedStringAppStringEvent.ID.Ev_Dialog_Text09);
        }

        public string DialogConfirmDialogTitle()
        {
            return getStringEvent(FixedStringAppStringEvent.ID.Ev_Dialog_Title11);
        }

        /// <summary>
        /// Fills the confirmation text with the points formatted with thousands separators (e.g.
        /// 12345 becomes "12,345") and with the character's full name.
        /// </summary>
        public string DialogConfirmDialogText(long point)
        {
            return stringFormat(getStringEvent(FixedStringAppStringEvent.ID.Ev_Dialog_Text10), point.ToString("#,0"), CharaName);
        }

        public string DialogYellPtResultTitle()
        {
            return getStringEvent(FixedStringAppStringEvent.ID.Ev_Dialog_Title12);
        }

        public string DialogEventVoteYellPtResult()
        {
            return stringFormat(getStringEvent(FixedStringAppStringEvent.ID.Ev_Dialog_Text11), CharaName);
        }

        /// <summary>
        /// The cut-in and thanks lines come straight from the cheer-place master record, not from
        /// the string tables.
        /// </summary>
        public string EventVoteCutinMsg()
        {
            return m_sceneData.CheerPlaceObject.cheer_serif;
        }

        public string EventVoteMsgChr()
        {
            return m_sceneData.CheerPlaceObject.thanks_serif;
        }

        public string DialogErrorTitle()
        {
            return SysString.GetCommon(FixedStringAppStringCmn.ID.Error);
        }

        public string DialogErrorText()
        {
            return SysString.GetD_Error(FixedStringAppStringD_Error.ID.Error_071);
        }

        public string TapToEnter()
        {
            return SysString.GetCommon(FixedStringAppStringCmn.ID.TapToEnter);
        }

        /// <summary>
        /// string.Format throws FormatException if the stored text refers to more arguments than
        /// are passed.
        /// </summary>
        private string stringFormat(string baseText, params object[] args)
        {
            return string.Format(baseText, args);
        }

        private string getStringEvent(FixedStringAppStringEvent.ID id)
        {
            return SysString.GetEvent(id);
        }
    }
    #region Variables

    /// <summary>
    /// String categories loaded in Init and unloaded in UnloadResource; both use this same list.
    /// </summary>
    private FixedStringAppCategory.ID[] stringIdList;

    /// <summary>
    /// Panel component created in Init; UpdateStart calls into it, so Init must finish first.
    /// </summary>
    private EventVoteChrMain m_eventVoteChrMain;

    #endregion Variables

    #region Properties

    public AppSceneData SceneData { get; private set; }

    public EventString StringData { get; private set; }

    public EventData Data { get; private set; }

    public PathData Path { get; private set; }

    #endregion Properties

    public const string TagName = "EventVoteChrMain";

    public AppSceneEventVoteChrMain()
    {
        stringIdList = new FixedStringAppCategory.ID[] { FixedStringAppCategory.ID.D_Title, FixedStringAppCategory.ID.D_Program, FixedStringAppCategory.ID.D_Error, FixedStringAppCategory.ID.Event };
    }

    protected override void onAwake()
    {

    }

    /// <summary>
    /// A missing key or null args leaves that id at 0, which is then looked up as id 0. Each value
    /// must be a boxed int, because the unboxing cast throws for any other type.
    /// </summary>
    public void FromNext(AppScreen.ScreenType screen, Dictionary<string, object> args)
    {
        int eventId = 0, charaId = 0;
        if (args != null)
        {
            foreach (var arg in args)
            {
                switch (arg.Key)
                {
                    case "event_id":
                        eventId = (int)arg.Value;
                        break;
                    case "chara_id":
                        charaId = (int)arg.Value;
                        break;
                }
            }
        }

        // SceneData must be built first because the EventData and PathData constructors read it.
        SceneData = new AppSceneData(eventId, charaId);
        Data = new EventData(SceneData);
        Path = new PathData(SceneData);
    }

    public void FromJump(AppScreen.ScreenType screen) { }

    public void FromBack(int enumId) { }

    /// <summary>
    /// Requires FromNext to have run, because it reads Path and Data. It requests the downloads
    /// under TagName and then yields a single value.
    /// </summary>
    public IEnumerator DownloadResource()
    {
        SysDownload.Download(Path.DownloadPathList(), TagName);

        switch (Data.VoteSection)
        {
            case Sys.VoteSection.None:
                break;
            case Sys.VoteSection.Normal:
                break;
            case Sys.VoteSection.BeforeEnd:
                break;
            // After the end the megaphone prop is always requested. The thanks card and the
            // message background are requested only for the favourite character, and only when
            // their paths were set.
            case Sys.VoteSection.End:
                {
                    SysDownload.Download(PathData.Path_Tool_Megaphone, TagName);

                    if (AppScene<AppSceneEventVoteChrMain>.Instance.Data.IsEventVoteFavorite)
                    {
                        if (Path.PathMsgChrTexture != null)
                        {
                            SysDownload.Download(Path.PathMsgChrTexture, TagName);
                        }

                        if (Path.PathMsgBgTexture != null)
                        {
                            SysDownload.Download(Path.PathMsgBgTexture, TagName);
                        }
                    }
                }
                break;
        }

        yield return true;
    }

    /// <summary>
    /// Counterpart of Init and DownloadResource: unloads the same string categories and releases
    /// the tag used for every download and instance.
    /// </summary>
    public void UnloadResource()
    {
        MonoSingleton<AppBgmManager>.Instance.MusicDownload();
        SysString.UnloadCategory(stringIdList);
        AppTagManager.ReleaseTags(TagName);
    }

    /// <summary>
    /// Switches the UI collider on, loads the string categories, then builds EventString from the
    /// Data set in FromNext and runs the panel's OnInit to completion.
    /// </summary>
    public IEnumerator Init()
    {
        AppUICollider.On();

        // Nested enumerators are stepped by hand so their yields pass through to the caller.
        var stringLoad = SysString.LoadCategory(stringIdList);
        while (stringLoad.MoveNext()) yield return stringLoad.Current;

        StringData = new EventString(SceneData, Data.VoteSection, Data.IsEventVoteFavorite);

        var _eventVoteChrMain = AppUIManager.CreateInstancePanel(PathData.Path_Event_Vote_ChrMain, TagName);
        m_eventVoteChrMain = _eventVoteChrMain.GetComponent<EventVoteChrMain>();

        var onInit = m_eventVoteChrMain.OnInit();
        while (onInit.MoveNext()) yield return onInit.Current;

        yield return true;
    }

    /// <summary>
    /// The collider switched on in Init is switched off only when the panel reports that its start
    /// has finished.
    /// </summary>
    public void UpdateStart()
    {
        GameObjectDelegate cb = (UnityEngine.GameObject go) =>
        {
            AppUICollider.Off();
        };

        m_eventVoteChrMain.OnStart(cb);
    }
}
