/*
 * Keeps the client's in-memory game state between server calls: the last response of each API
 * endpoint, the player's user data, the master data tables and the friend lists. Callers store
 * each response in its own property and later drop it with Purge or PurgeAll, which this class
 * never calls itself. User and master data are folded in through the MergeUserData and
 * MergeMasterData overloads, and each of those replaces a stored part only when the incoming part
 * is non-null. userData, masterData and friendBundleData are created lazily on read, and
 * InitForUserChange discards only the user-specific pieces. A counter records each replacement of
 * u_status.
 */
using Comm.Api;
using Comm.Core.Api.GenericObjects.Master;
using Comm.Core.Api.GenericObjects.User;
using Comm.Core.Api.GenericObjects.User.UBox;
using Comm.Core.Api.GenericObjects.User.UBoxHistory;
using Comm.Core.Api.GenericObjects.User.UCard;
using Comm.Core.Api.GenericObjects.User.UCardAlbum;
using Comm.Core.Api.GenericObjects.User.UCardIntimacy;
using Comm.Core.Api.GenericObjects.User.UCardMaterial;
using Comm.Core.Api.GenericObjects.User.UChara;
using Comm.Core.Api.GenericObjects.User.UCheerPoint;
using Comm.Core.Api.GenericObjects.User.UContinue;
using Comm.Core.Api.GenericObjects.User.UDeckBattle;
using Comm.Core.Api.GenericObjects.User.UDeckFavorite;
using Comm.Core.Api.GenericObjects.User.UDeckLesson;
using Comm.Core.Api.GenericObjects.User.UDeckPerformance;
using Comm.Core.Api.GenericObjects.User.UDeckTheater;
using Comm.Core.Api.GenericObjects.User.UDeckWorkspot;
using Comm.Core.Api.GenericObjects.User.UEvent;
using Comm.Core.Api.GenericObjects.User.UEventCheerPlace;
using Comm.Core.Api.GenericObjects.User.UEventKamepon;
using Comm.Core.Api.GenericObjects.User.UEventKameponSheet;
using Comm.Core.Api.GenericObjects.User.UEventOutingSpot;
using Comm.Core.Api.GenericObjects.User.UEventTrainingCard;
using Comm.Core.Api.GenericObjects.User.UExchange;
using Comm.Core.Api.GenericObjects.User.UIllustAlbum;
using Comm.Core.Api.GenericObjects.User.UItem;
using Comm.Core.Api.GenericObjects.User.UMusic;
using Comm.Core.Api.GenericObjects.User.UMypageAnnounce;
using Comm.Core.Api.GenericObjects.User.UOption;
using Comm.Core.Api.GenericObjects.User.UProduct;
using Comm.Core.Api.GenericObjects.User.UProductBonus;
using Comm.Core.Api.GenericObjects.User.UProgram;
using Comm.Core.Api.GenericObjects.User.UProgramEtude;
using Comm.Core.Api.GenericObjects.User.UProgramLesson;
using Comm.Core.Api.GenericObjects.User.UProgramOuting;
using Comm.Core.Api.GenericObjects.User.UProgramPerformance;
using Comm.Core.Api.GenericObjects.User.UScoutExtend;
using Comm.Core.Api.GenericObjects.User.UScoutHistory;
using Comm.Core.Api.GenericObjects.User.UScoutLimited;
using Comm.Core.Api.GenericObjects.User.UStatus;
using Comm.Core.Api.GenericObjects.User.UStoryBackstageEpisode;
using Comm.Core.Api.GenericObjects.User.UStoryCampBackstage;
using Comm.Core.Api.GenericObjects.User.UStoryCrossBackstage;
using Comm.Core.Api.GenericObjects.User.UStoryEpisode;
using Comm.Core.Api.GenericObjects.User.UStoryEventEpisode;
using Comm.Core.Api.GenericObjects.User.UStoryProgramLessonEpisode;
using Comm.Core.Api.GenericObjects.User.UTaskDaily;
using Comm.Core.Api.GenericObjects.User.UTaskLimited;
using Comm.Core.Api.GenericObjects.User.UTaskRookie;
using Comm.Core.Api.GenericObjects.User.UTaskWeekly;
using Comm.Core.Api.GenericObjects.User.UTitle;
using Comm.Core.Api.GenericObjects.User.UVoice;
using Comm.Core.Api.GenericObjects.User.UWorkspot;
using Comm.Core.Api.GenericObjects.User.UWorkspotChara;
using System;
using BoxGetApi = Comm.Core.Api.Box.Get;
using BoxHistoryApi = Comm.Core.Api.Box.History;
using BoxListApi = Comm.Core.Api.Box.List;
using CardBloomApi = Comm.Core.Api.Card.Bloom;
using CardLockApi = Comm.Core.Api.Card.Lock;
using CardSelftrainingApi = Comm.Core.Api.Card.Selftraining;
using CardSellApi = Comm.Core.Api.Card.Sell;
using CardSpecialtrainingApi = Comm.Core.Api.Card.Specialtraining;
using CardstorageListApi = Comm.Core.Api.Cardstorage.List;
using CardstorageMoveApi = Comm.Core.Api.Cardstorage.Move;
using CardalbumReadApi = Comm.Core.Api.Cardalbum.Read;
using CheerVoteApi = Comm.Core.Api.Cheer.Vote;
using DeckBattleApi = Comm.Core.Api.Deck.Battle;
using DeckFavoriteApi = Comm.Core.Api.Deck.Favorite;
using DeckLessonApi = Comm.Core.Api.Deck.Lesson;
using DeckNamechangeApi = Comm.Core.Api.Deck.Namechange;
using DeckPerformanceApi = Comm.Core.Api.Deck.Performance;
using EtudeStartApi = Comm.Core.Api.Etude.Start;
using EtudeRetireApi = Comm.Core.Api.Etude.Retire;
using ExchangeChangeApi = Comm.Core.Api.Exchange.Change;
using FriendAcceptListreadApi = Comm.Core.Api.Friend.Acceptlistread;
using FriendAgreeApi = Comm.Core.Api.Friend.Agree;
using FriendCancelApi = Comm.Core.Api.Friend.Cancel;
using FriendDeleteApi = Comm.Core.Api.Friend.Delete;
using FriendDenyApi = Comm.Core.Api.Friend.Deny;
using FriendGoodApi = Comm.Core.Api.Friend.Good;
using FriendListreadApi = Comm.Core.Api.Friend.Listread;
using FriendRequestApi = Comm.Core.Api.Friend.Request;
using FriendSearchApi = Comm.Core.Api.Friend.Search;
using IllustalbumReadApi = Comm.Core.Api.Illustalbum.Read;
using InfoBasicApi = Comm.Core.Api.Info.Basic;
using InfoFriendApi = Comm.Core.Api.Info.Friend;
using InfoConfigApi = Comm.Core.Api.Info.Config;
using InfoLowApi = Comm.Core.Api.Info.Low;
using InfoEventApi = Comm.Core.Api.Info.Event;
using LessonAdvendApi = Comm.Core.Api.Lesson.Advend;
using LessonDestructionApi = Comm.Core.Api.Lesson.Destruction;
using LessonEndApi = Comm.Core.Api.Lesson.End;
using LessonResumeApi = Comm.Core.Api.Lesson.Resume;
using LessonStartApi = Comm.Core.Api.Lesson.Start;
using LessonStepApi = Comm.Core.Api.Lesson.Step;
using MusicReadApi = Comm.Core.Api.Music.Read;
using MypageMypageApi = Comm.Core.Api.Mypage.Mypage;
using OptionUpdateApi = Comm.Core.Api.Option.Update;
using OutingOpenApi = Comm.Core.Api.Outing.Open;
using OutingRetireApi = Comm.Core.Api.Outing.Retire;
using OutingStartApi = Comm.Core.Api.Outing.Start;
using PerformanceStartApi = Comm.Core.Api.Performance.Start;
using PerformanceSupportApi = Comm.Core.Api.Performance.Support;
using PlayerRegisterApi = Comm.Core.Api.Player.Register;
using PlayerUpdateApi = Comm.Core.Api.Player.Update;
using ProgramSelectApi = Comm.Core.Api.Program.Select;
using ReportCrashreportApi = Comm.Core.Api.Report.Crashreport;
using ScoutChangeApi = Comm.Core.Api.Scout.Change;
using ScoutChangelistApi = Comm.Core.Api.Scout.Changelist;
using ScoutHistoryApi = Comm.Core.Api.Scout.History;
using ScoutPlayApi = Comm.Core.Api.Scout.Play;
using ScoutKameponApi = Comm.Core.Api.Scout.Kamepon;
using ShopAndroidcheckApi = Comm.Core.Api.Shop.Androidcheck;
using ShopAndroidverifyApi = Comm.Core.Api.Shop.Androidverify;
using ShopCardmaxApi = Comm.Core.Api.Shop.Cardmax;
using ShopExpApi = Comm.Core.Api.Shop.Exp;
using ShopIoscheckApi = Comm.Core.Api.Shop.Ioscheck;
using ShopIosverifyApi = Comm.Core.Api.Shop.Iosverify;
using ShopLpApi = Comm.Core.Api.Shop.Lp;
using ShopSpApi = Comm.Core.Api.Shop.Sp;
using ShopSupportApi = Comm.Core.Api.Shop.Support;
using StoryBackstageApi = Comm.Core.Api.Story.Backstage;
using StoryCampbackstageApi = Comm.Core.Api.Story.Campbackstage;
using StoryCrossbackstageApi = Comm.Core.Api.Story.Crossbackstage;
using StoryEventopenApi = Comm.Core.Api.Story.Eventopen;
using StoryMainApi = Comm.Core.Api.Story.Main;
using TaskRookieApi = Comm.Core.Api.Task.Rookie;
using TheaterStartApi = Comm.Core.Api.Theater.Start;
using TitleEquipmentApi = Comm.Core.Api.Title.Equipment;
using TitleRewardApi = Comm.Core.Api.Title.Reward;
using TippingChangeApi = Comm.Core.Api.Tipping.Change;
using TransferChangeApi = Comm.Core.Api.Transfer.Change;
using TransferCheckApi = Comm.Core.Api.Transfer.Check;
using TransferRegisterApi = Comm.Core.Api.Transfer.Register;
using TransferSnschangeApi = Comm.Core.Api.Transfer.Snschange;
using TransferSnscancelApi = Comm.Core.Api.Transfer.Snscancel;
using TransferSnsregisterApi = Comm.Core.Api.Transfer.Snsregister;
using TutorialProgressApi = Comm.Core.Api.Tutorial.Progress;
using VoiceReadApi = Comm.Core.Api.Voice.Read;
using WorkDeckApi = Comm.Core.Api.Work.Deck;
using WorkEndApi = Comm.Core.Api.Work.End;
using WorkStartApi = Comm.Core.Api.Work.Start;
using TaskDailyApi = Comm.Core.Api.Task.Daily;
using TaskWeeklyApi = Comm.Core.Api.Task.Weekly;
using TaskLimitedApi = Comm.Core.Api.Task.Limited;
using MypageEventcheerApi = Comm.Core.Api.Mypage.Eventcheer;
using MypageEventmypageApi = Comm.Core.Api.Mypage.Eventmypage;
using MypageEventrankingApi = Comm.Core.Api.Mypage.Eventranking;
using StoryEventApi = Comm.Core.Api.Story.Event;
using PerformanceRetireApi = Comm.Core.Api.Performance.Retire;

namespace Comm
{
	/// <summary>
	/// Holds plain state with no constructor logic; the field initializers set the two strings to
	/// their initial value, the flag to false and the counter to 0. Only ExistNewVerApp is guarded
	/// by a lock, and every other member is read and written without synchronization.
	/// </summary>
	public class DataStore
	{
		/// <summary>
		/// Each endpoint has one auto-property that holds the last response Root object a caller
		/// stored; nothing in this class fills them. Each starts null. Purge(enApiType) sets the
		/// matching one back to null and PurgeAll clears all of them, so any code that reads one of
		/// these properties must handle null after a purge.
		/// </summary>
		public Core.Api.Announce.Down.Response.Root AnnounceDown { get; set; }
		public BoxGetApi.Response.Root BoxGet { get; set; }
		public BoxHistoryApi.Response.Root BoxHistory { get; set; }
		public BoxListApi.Response.Root BoxList { get; set; }
		public CardBloomApi.Response.Root CardBloom { get; set; }
		public CardLockApi.Response.Root CardLock { get; set; }
		public CardSelftrainingApi.Response.Root CardSelftraining { get; set; }
		public CardSellApi.Response.Root CardSell { get; set; }
		public CardSpecialtrainingApi.Response.Root CardSpecialtraining { get; set; }
		public CardstorageListApi.Response.Root CardstorageList { get; set; }
		public CardstorageMoveApi.Response.Root CardstorageMove { get; set; }
		public CardalbumReadApi.Response.Root CardalbumRead { get; set; }
		public CheerVoteApi.Response.Root CheerVote { get; set; }
		public DeckBattleApi.Response.Root DeckBattle { get; set; }
		public DeckFavoriteApi.Response.Root DeckFavorite { get; set; }
		public DeckLessonApi.Response.Root DeckLesson { get; set; }
		public DeckNamechangeApi.Response.Root DeckNamechange { get; set; }
		public DeckPerformanceApi.Response.Root DeckPerformance { get; set; }
		public EtudeStartApi.Response.Root EtudeStart { get; set; }
		public EtudeRetireApi.Response.Root EtudeRetire { get; set; }
		public ExchangeChangeApi.Response.Root ExchangeChange { get; set; }
		public FriendAcceptListreadApi.Response.Root FriendAcceptlistread { get; set; }
		public FriendAgreeApi.Response.Root FriendAgree { get; set; }
		public FriendCancelApi.Response.Root FriendCancel { get; set; }
		public FriendDeleteApi.Response.Root FriendDelete { get; set; }
		public FriendDenyApi.Response.Root FriendDeny { get; set; }
		public FriendGoodApi.Response.Root FriendGood { get; set; }
		public FriendListreadApi.Response.Root FriendListread { get; set; }
		public FriendRequestApi.Response.Root FriendRequest { get; set; }
		public FriendSearchApi.Response.Root FriendSearch { get; set; }
		public IllustalbumReadApi.Response.Root IllustalbumRead { get; set; }
		/// <summary>
		/// InfoConfig, InfoLow and InfoEvent also back configData, lowData and eventData below,
		/// which read their body without any null check.
		/// </summary>
		public InfoBasicApi.Response.Root InfoBasic { get; set; }
		public InfoConfigApi.Response.Root InfoConfig { get; set; }
		public InfoFriendApi.Response.Root InfoFriend { get; set; }
		public InfoLowApi.Response.Root InfoLow { get; set; }
		public InfoEventApi.Response.Root InfoEvent { get; set; }
		public LessonAdvendApi.Response.Root LessonAdvend { get; set; }
		public LessonDestructionApi.Response.Root LessonDestruction { get; set; }
		public LessonEndApi.Response.Root LessonEnd { get; set; }
		public LessonResumeApi.Response.Root LessonResume { get; set; }
		public LessonStartApi.Response.Root LessonStart { get; set; }
		public LessonStepApi.Response.Root LessonStep { get; set; }
		public MusicReadApi.Response.Root MusicRead { get; set; }
		public MypageMypageApi.Response.Root MypageMypage { get; set; }
		public OptionUpdateApi.Response.Root OptionUpdate { get; set; }
		public OutingOpenApi.Response.Root OutingOpen { get; set; }
		public OutingRetireApi.Response.Root OutingRetire { get; set; }
		public OutingStartApi.Response.Root OutingStart { get; set; }
		public PerformanceStartApi.Response.Root PerformanceStart { get; set; }
		public PerformanceSupportApi.Response.Root PerformanceSupport { get; set; }
		public PlayerRegisterApi.Response.Root PlayerRegister { get; set; }
		public PlayerUpdateApi.Response.Root PlayerUpdate { get; set; }
		public ProgramSelectApi.Response.Root ProgramSelect { get; set; }
		public ReportCrashreportApi.Response.Root ReportCrashreport { get; set; }
		public ScoutChangeApi.Response.Root ScoutChange { get; set; }
		public ScoutChangelistApi.Response.Root ScoutChangelist { get; set; }
		public ScoutHistoryApi.Response.Root ScoutHistory { get; set; }
		public ScoutPlayApi.Response.Root ScoutPlay { get; set; }
		public ScoutKameponApi.Response.Root ScoutKamepon { get; set; }
		public ShopAndroidcheckApi.Response.Root ShopAndroidcheck { get; set; }
		public ShopAndroidverifyApi.Response.Root ShopAndroidverify { get; set; }
		public ShopCardmaxApi.Response.Root ShopCardmax { get; set; }
		public ShopExpApi.Response.Root ShopExp { get; set; }
		public ShopIoscheckApi.Response.Root ShopIoscheck { get; set; }
		public ShopIosverifyApi.Response.Root ShopIosverify { get; set; }
		public ShopLpApi.Response.Root ShopLp { get; set; }
		public ShopSpApi.Response.Root ShopSp { get; set; }
		public ShopSupportApi.Response.Root ShopSupport { get; set; }
		public StoryBackstageApi.Response.Root StoryBackstage { get; set; }
		public StoryCampbackstageApi.Response.Root StoryCampbackstage { get; set; }
		public StoryCrossbackstageApi.Response.Root StoryCrossbackstage { get; set; }
		public StoryEventopenApi.Response.Root StoryEventopen { get; set; }
		public StoryMainApi.Response.Root StoryMain { get; set; }
		public TaskRookieApi.Response.Root TaskRookie { get; set; }
		public TheaterStartApi.Response.Root TheaterStart { get; set; }
		public TitleEquipmentApi.Response.Root TitleEquipment { get; set; }
		public TitleRewardApi.Response.Root TitleReward { get; set; }
		public TippingChangeApi.Response.Root TippingChange { get; set; }
		public TransferChangeApi.Response.Root TransferChange { get; set; }
		public TransferCheckApi.Response.Root TransferCheck { get; set; }
		public TransferRegisterApi.Response.Root TransferRegister { get; set; }
		public TransferSnschangeApi.Response.Root TransferSnschange { get; set; }
		public TransferSnscancelApi.Response.Root TransferSnscancel { get; set; }
		public TransferSnsregisterApi.Response.Root TransferSnsregister { get; set; }
		public TutorialProgressApi.Response.Root TutorialProgress { get; set; }
		public VoiceReadApi.Response.Root VoiceRead { get; set; }
		public WorkDeckApi.Response.Root WorkDeck { get; set; }
		public WorkEndApi.Response.Root WorkEnd { get; set; }
		public WorkStartApi.Response.Root WorkStart { get; set; }
		public TaskDailyApi.Response.Root TaskDaily { get; set; }
		public TaskWeeklyApi.Response.Root TaskWeekly { get; set; }
		public TaskLimitedApi.Response.Root TaskLimited { get; set; }
		public MypageEventcheerApi.Response.Root MypageEventcheer { get; set; }
		public MypageEventmypageApi.Response.Root MypageEventmypage { get; set; }
		public MypageEventrankingApi.Response.Root MypageEventranking { get; set; }
		public StoryEventApi.Response.Root StoryEvent { get; set; }
		public PerformanceRetireApi.Response.Root PerformanceRetire { get; set; }

		/// <summary>
		/// Never returns null. The first read after construction, after InitForUserChange or after
		/// SetUserData(null) creates a new empty UserObject and keeps it in m_userData. Every
		/// MergeUserData overload writes through this getter, so merging into a fresh store fills
		/// that empty object part by part.
		/// </summary>
		public UserObject userData {
			get {
				if(m_userData == null){
					m_userData = new UserObject();
				}
				return m_userData;
			}
			// Private, so only SetUserData and InitForUserChange can swap or drop the whole
			// object; all other changes go through the MergeUserData overloads, one part at a
			// time.
			private set { m_userData = value; }
		}
		/// <summary>
		/// Created lazily like userData but has no setter, so once built the same MasterObject
		/// stays for the life of this store. InitForUserChange leaves it alone, and the
		/// MergeMasterData overloads only replace tables inside it.
		/// </summary>
		public Core.Api.GenericObjects.Master.MasterObject masterData {
			get {
				if(m_masterData == null){
					m_masterData = new Core.Api.GenericObjects.Master.MasterObject();
				}
				return m_masterData;
			}
		}
		/// <summary>
		/// Reads body straight off the cached InfoConfig response, so it throws
		/// NullReferenceException while InfoConfig is null, for example before the first response
		/// is stored or after Purge(enApiType.InfoConfig) or PurgeAll.
		/// </summary>
		public Core.Api.Info.Config.Response.Main configData {
			get { return InfoConfig.body; }
		}
		/// <summary>
		/// Same rule as configData, tied to the cached InfoLow response.
		/// </summary>
		public Core.Api.Info.Low.Response.Main lowData {
			get { return InfoLow.body; }
		}
		/// <summary>
		/// Same rule as configData, tied to the cached InfoEvent response.
		/// </summary>
		public Core.Api.Info.Event.Response.Main eventData {
			get { return InfoEvent.body; }
		}
		/// <summary>
		/// Created lazily on read and reset to null by InitForUserChange, so after a user change
		/// the next read returns a new bundle whose four lists are all null until Merge fills them.
		/// </summary>
		public FriendBundleData friendBundleData {
			get {
				if(m_friendBundleData == null){
					m_friendBundleData = new FriendBundleData();
				}
				return m_friendBundleData;
			}
			private set { m_friendBundleData = value; }
		}
		/// <summary>
		/// The setter drops null and empty strings, so once a value is set it can be replaced but
		/// never cleared. Assigning an empty value to a store that already holds one leaves the old
		/// value in place. Until the first non-empty assignment, the getter returns the field's
		/// initial value.
		/// </summary>
		public string LatestExecuteDate {
			get { return m_latestExecuteDate; }
			set {
				if(!string.IsNullOrEmpty(value)){
					m_latestExecuteDate = value;
				}
			}
		}
		/// <summary>
		/// Follows the same keep-last rule as LatestExecuteDate: null or empty assignments are
		/// ignored, so the last non-empty dialog message stays until another non-empty one replaces
		/// it.
		/// </summary>
		public string LatestDialogMessage {
			get { return m_latestDialogMessage; }
			set {
				if(!string.IsNullOrEmpty(value)){
					m_latestDialogMessage = value;
				}
			}
		}
		/// <summary>
		/// Both accessors take m_lockerExistNewVerApp, which makes this the one member here whose
		/// reads and writes are serialized across threads; the backing field is also declared
		/// volatile.
		/// </summary>
		public bool ExistNewVerApp {
			get { lock(m_lockerExistNewVerApp){ return m_existNewVerApp; } }
			set { lock(m_lockerExistNewVerApp){ m_existNewVerApp = value; } }
		}
		/// <summary>
		/// Counts u_status replacements since this store was created. SetUserData and
		/// MergeUserData(UStatusObject) each add one, and nothing in the class resets the count,
		/// not even InitForUserChange. Example: starting at 0, SetUserData(x) makes 1;
		/// MergeUserData(userObj) with a non-null u_status then makes 2; one with a null u_status
		/// leaves it at 2.
		/// </summary>
		public int CountOfUpdatedUStatus {
			get { return m_countOfUpdatedUStatus; }
			private set { m_countOfUpdatedUStatus = value; }
		}

		private UserObject m_userData;
		private MasterObject m_masterData;
		private FriendBundleData m_friendBundleData;
		private string m_latestExecuteDate = string.Empty;
		private string m_latestDialogMessage = string.Empty;
		/// <summary>
		/// This lock object is used only by the ExistNewVerApp accessors, and being private it
		/// cannot be locked by code outside this class.
		/// </summary>
		private object m_lockerExistNewVerApp = new object();
		private volatile bool m_existNewVerApp = false;
		private int m_countOfUpdatedUStatus = 0;

		/// <summary>ユーザデータセット</summary>
		/// <param name="userdata">ユーザデータ</param>
		public void SetUserData(UserObject userdata){

			// Replaces the whole user object by assignment instead of merging, so the stored parts
			// become exactly what userdata holds, unlike with MergeUserData(UserObject). Null is
			// accepted: the next userData read then builds an empty object. The counter rises by
			// one even when u_status did not change or userdata is null.
			this.userData = userdata;

			// u_statusに変更があった時にincrement
			++CountOfUpdatedUStatus;
		}

		/// <summary>ユーザデータ全体をマージ</summary>
		/// <param name="param">参照ローカル</param>
		public void MergeUserData(UserObject param){

			// A null param leaves every stored value and the counter untouched. Otherwise the
			// method works on the current userData, creating it if needed, so calling it on a
			// fresh store builds a full user object from param.
			if (param != null) {

				// プリミティブ型はコピー
				this.userData.player_id = param.player_id;
				// Scalar fields are copied with no null or default check, so every value in param
				// wins, including nulls and zeros. The narrower overloads below, such as the
				// player-update one, skip null fields instead.
				this.userData.public_id = param.public_id;
				this.userData.player_name = param.player_name;
				this.userData.heroine_name = param.heroine_name;
				this.userData.birthday = param.birthday;
				this.userData.self_introduction = param.self_introduction;
				this.userData.title_id = param.title_id;
				this.userData.title_id2 = param.title_id2;
				this.userData.task_rookie_banner_type = param.task_rookie_banner_type;
				this.userData.main_tutorial_id = param.main_tutorial_id;
				this.userData.main_tutorial_clear_flag = param.main_tutorial_clear_flag;
				this.userData.scene_tutorial_id = param.scene_tutorial_id;
				this.userData.crypted_external_id = param.crypted_external_id;
				this.userData.iv = param.iv;
				this.userData.in_date = param.in_date;
				this.userData.transfer_code = param.transfer_code;
				this.userData.clear_section_id = param.clear_section_id;
				this.userData.open_id_state = param.open_id_state;
				this.userData.card_storage_count = param.card_storage_count;

				// オブジェクトはマージ
				this.MergeUserData(param.u_status);
				// Each call resolves by its argument's type to one of the overloads below, and
				// those replace the stored part only when that part is non-null. Example: if
				// param.u_card is null and param.u_item holds three items, the stored u_card stays
				// as it was and the stored u_item becomes exactly that three-item array. The
				// u_status call just above is the only one that raises CountOfUpdatedUStatus.
				this.MergeUserData(param.u_story_episode);
				this.MergeUserData(param.u_story_backstage_episode);
				this.MergeUserData(param.u_story_camp_backstage);
				this.MergeUserData(param.u_story_cross_backstage);
				this.MergeUserData(param.u_story_program_lesson_episode);
				this.MergeUserData(param.u_chara);
				this.MergeUserData(param.u_card);
				this.MergeUserData(param.u_chara);
				this.MergeUserData(param.u_card_intimacy);
				this.MergeUserData(param.u_card_album);
				this.MergeUserData(param.u_deck_lesson);
				this.MergeUserData(param.u_deck_performance);
				this.MergeUserData(param.u_deck_battle);
				this.MergeUserData(param.u_deck_favorite);
				this.MergeUserData(param.u_deck_workspot);
				this.MergeUserData(param.u_deck_theater);
				this.MergeUserData(param.u_continue);
				this.MergeUserData(param.u_program);
				this.MergeUserData(param.u_program_lesson);
				this.MergeUserData(param.u_program_performance);
				this.MergeUserData(param.u_workspot);
				this.MergeUserData(param.u_workspot_chara);
				this.MergeUserData(param.u_item);
				this.MergeUserData(param.u_title);
				this.MergeUserData(param.u_music);
				this.MergeUserData(param.u_task_rookie);
				this.MergeUserData(param.u_task_daily);
				this.MergeUserData(param.u_task_weekly);
				this.MergeUserData(param.u_task_limited);
				this.MergeUserData(param.u_mypage_announce);
				this.MergeUserData(param.u_illust_album);
				this.MergeUserData(param.u_scout_limited);
				this.MergeUserData(param.u_scout_history);
				this.MergeUserData(param.u_box);
				this.MergeUserData(param.u_box_history);
				this.MergeUserData(param.u_product_bonus);
				this.MergeUserData(param.u_product);
				this.MergeUserData(param.u_event);
				this.MergeUserData(param.u_story_event_episode);
				this.MergeUserData(param.u_program_etude);
				this.MergeUserData(param.u_event_kamepon_sheet);
				this.MergeUserData(param.u_exchange);
				this.MergeUserData(param.u_option);
				this.MergeUserData(param.u_card_material);
				this.MergeUserData(param.u_event_kamepon);
				this.MergeUserData(param.u_event_cheer_place);
				this.MergeUserData(param.u_cheer_point);
				this.MergeUserData(param.u_voice);
				this.MergeUserData(param.u_event_training_card);
				this.MergeUserData(param.u_event_outing_spot);
				this.MergeUserData(param.u_scout_extend);
				this.MergeUserData(param.u_program_outing);
			}
		}
		/// <summary>
		/// Folds in the user parts carried by an ItemSaveInfoObject. Unlike the UserObject
		/// overload, it copies no scalar fields and makes no calls for the deck arrays,
		/// u_workspot_chara, u_illust_album, u_scout_limited, u_scout_history, u_box or
		/// u_box_history, so those stored parts are left as they were.
		/// </summary>
		public void MergeUserData(Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject param){

			// A null param does nothing. For a non-null param, each part inside it is checked for
			// null by the overload it reaches.
			if (param != null) {

				// オブジェクトはマージ
				this.MergeUserData(param.u_status);
				// As in the UserObject overload, u_status (merged just above) is the only part
				// here that raises CountOfUpdatedUStatus; every other call is a plain replacement
				// of one stored part.
				this.MergeUserData(param.u_story_episode);
				this.MergeUserData(param.u_story_backstage_episode);
				this.MergeUserData(param.u_story_camp_backstage);
				this.MergeUserData(param.u_story_cross_backstage);
				this.MergeUserData(param.u_story_program_lesson_episode);
				this.MergeUserData(param.u_chara);
				this.MergeUserData(param.u_card);
				this.MergeUserData(param.u_card_intimacy);
				this.MergeUserData(param.u_card_album);
				this.MergeUserData(param.u_continue);
				this.MergeUserData(param.u_program);
				this.MergeUserData(param.u_program_lesson);
				this.MergeUserData(param.u_program_performance);
				this.MergeUserData(param.u_workspot);
				this.MergeUserData(param.u_task_rookie);
				this.MergeUserData(param.u_task_daily);
				this.MergeUserData(param.u_task_weekly);
				this.MergeUserData(param.u_task_limited);
				this.MergeUserData(param.u_item);
				this.MergeUserData(param.u_title);
				this.MergeUserData(param.u_music);
				this.MergeUserData(param.u_mypage_announce);
				this.MergeUserData(param.u_event);
				this.MergeUserData(param.u_story_event_episode);
				this.MergeUserData(param.u_program_etude);
				this.MergeUserData(param.u_event_kamepon_sheet);
				this.MergeUserData(param.u_product_bonus);
				this.MergeUserData(param.u_product);
				this.MergeUserData(param.u_exchange);
				this.MergeUserData(param.u_option);
				this.MergeUserData(param.u_card_material);
				this.MergeUserData(param.u_event_kamepon);
				this.MergeUserData(param.u_event_cheer_place);
				this.MergeUserData(param.u_cheer_point);
				this.MergeUserData(param.u_voice);
				this.MergeUserData(param.u_event_training_card);
				this.MergeUserData(param.u_event_outing_spot);
				this.MergeUserData(param.u_scout_extend);
				this.MergeUserData(param.u_program_outing);
			}
		}

		/// <summary>ユーザデータのマージ（u_status）</summary>
		/// <param name="param">参照ローカル</param>
		public void MergeUserData(UStatusObject param){

			// Stores the given status object and counts the change. A null argument neither
			// replaces u_status nor raises the counter, so a response without u_status leaves both
			// as they were.
			if(param != null){
				this.userData.u_status = param;

				// u_statusに変更があった時にincrement
				++CountOfUpdatedUStatus;
			}
		}
		/// <summary>ユーザデータのマージ（u_story_episode）</summary>
		/// <param name="param">参照ローカル</param>
		public void MergeUserData(UStoryEpisodeObject[] param){

			// The array parts follow one rule throughout. A non-null array replaces the stored
			// array wholesale, with no element-level merge, so entries missing from param are
			// dropped; an empty array clears the part, and null keeps the old one. Example: with 5
			// episodes stored, a param holding 2 leaves 2 stored, and a null param keeps the 5.
			if(param != null){
				this.userData.u_story_episode = param;
			}
		}

		/// <summary>ユーザデータのマージ（u_story_backstage_episode）</summary>
		/// <param name="param">参照ローカル</param>
		public void MergeUserData(UStoryBackstageEpisodeObject[] param){

			if(param != null){
				this.userData.u_story_backstage_episode = param;
			}
		}
		/// <summary>ユーザデータのマージ（u_story_camp_backstage）</summary>
		/// <param name="param">参照ローカル</param>
		public void MergeUserData(UStoryCampBackstageObject[] param){

			if(param != null){
				userData.u_story_camp_backstage = param;
			}
		}
		/// <summary>ユーザデータのマージ（u_story_cross_backstage）</summary>
		/// <param name="param">参照ローカル</param>
		public void MergeUserData(UStoryCrossBackstageObject[] param){

			if(param != null){
				userData.u_story_cross_backstage = param;
			}
		}

		/// <summary>ユーザデータのマージ（u_story_program_lesson_episode）</summary>
		/// <param name="param">参照ローカル</param>
		public void MergeUserData(UStoryProgramLessonEpisodeObject[] param){

			if(param != null){
				this.userData.u_story_program_lesson_episode = param;
			}
		}

		/// <summary>ユーザデータのマージ（u_chara）</summary>
		/// <param name="param">参照ローカル</param>
		public void MergeUserData(UCharaObject[] param){

			if(param != null){
				this.userData.u_chara = param;
			}
		}

		/// <summary>ユーザデータのマージ（u_card）</summary>
		/// <param name="param">参照ローカル</param>
		public void MergeUserData(UCardObject[] param){

			if(param != null){
				this.userData.u_card = param;
			}
		}

		/// <summary>ユーザデータのマージ（u_card_intimacy）</summary>
		/// <param name="param">参照ローカル</param>
		public void MergeUserData(UCardIntimacyObject[] param){

			if(param != null){
				this.userData.u_card_intimacy = param;
			}
		}

		/// <summary>ユーザデータのマージ（u_card_album）</summary>
		/// <param name="param">参照ローカル</param>
		public void MergeUserData(UCardAlbumObject[] param){

			if(param != null){
				this.userData.u_card_album = param;
			}
		}

		/// <summary>ユーザデータのマージ（u_deck_lesson）</summary>
		/// <param name="param">参照ローカル</param>
		public void MergeUserData(UDeckLessonObject[] param){

			if(param != null){
				this.userData.u_deck_lesson = param;
			}
		}

		/// <summary>ユーザデータのマージ（u_deck_performance）</summary>
		/// <param name="param">参照ローカル</param>
		public void MergeUserData(UDeckPerformanceObject[] param){

			if(param != null){
				this.userData.u_deck_performance = param;
			}
		}

		/// <summary>ユーザデータのマージ（u_deck_battle）</summary>
		/// <param name="param">参照ローカル</param>
		public void MergeUserData(UDeckBattleObject[] param){

			if(param != null){
				this.userData.u_deck_battle = param;
			}
		}

		/// <summary>ユーザデータのマージ（u_deck_favorite）</summary>
		/// <param name="param">参照ローカル</param>
		public void MergeUserData(UDeckFavoriteObject[] param){

			if(param != null){
				this.userData.u_deck_favorite = param;
			}
		}

		/// <summary>ユーザデータのマージ（u_deck_workspot）</summary>
		/// <param name="param">参照ローカル</param>
		public void MergeUserData(UDeckWorkspotObject[] param){

			if(param != null){
				this.userData.u_deck_workspot = param;
			}
		}

		/// <summary>ユーザデータのマージ（u_deck_theater）</summary>
		/// <param name="param">参照ローカル</param>
		public void MergeUserData(UDeckTheaterObject[] param){

			if(param != null){
				this.userData.u_deck_theater = param;
			}
		}

		/// <summary>ユーザデータのマージ（u_continue）</summary>
		/// <param name="param">参照ローカル</param>
		public void MergeUserData(UContinueObject param){

			if(param != null){
				// u_continue is a single object and follows the same null rule as the arrays: a
				// non-null value replaces it, and null keeps the stored one.
				this.userData.u_continue = param;
			}
		}

		/// <summary>ユーザデータのマージ（u_program）</summary>
		/// <param name="param">参照ローカル</param>
		public void MergeUserData(UProgramObject[] param){

			if(param != null){
				this.userData.u_program = param;
			}
		}

		/// <summary>ユーザデータのマージ（u_program_lesson）</summary>
		/// <param name="param">参照ローカル</param>
		public void MergeUserData(UProgramLessonObject[] param){

			if(param != null){
				this.userData.u_program_lesson = param;
			}
		}

		/// <summary>ユーザデータのマージ（u_program_performance）</summary>
		/// <param name="param">参照ローカル</param>
		public void MergeUserData(UProgramPerformanceObject[] param){

			if(param != null){
				this.userData.u_program_performance = param;
			}
		}

		/// <summary>ユーザデータのマージ（u_workspot）</summary>
		/// <param name="param">参照ローカル</param>
		public void MergeUserData(UWorkspotObject[] param){

			if(param != null){
				this.userData.u_workspot = param;
			}
		}

		/// <summary>ユーザデータのマージ（u_workspot_chara）</summary>
		/// <param name="param">参照ローカル</param>
		public void MergeUserData(UWorkspotCharaObject[] param){

			if(param != null){
				this.userData.u_workspot_chara = param;
			}
		}

		/// <summary>ユーザデータのマージ（u_item）</summary>
		/// <param name="param">参照ローカル</param>
		public void MergeUserData(UItemObject[] param){

			if(param != null){
				this.userData.u_item = param;
			}
		}

		/// <summary>ユーザデータのマージ（u_title）</summary>
		/// <param name="param">参照ローカル</param>
		public void MergeUserData(UTitleObject[] param){

			if(param != null){
				this.userData.u_title = param;
			}
		}

		/// <summary>ユーザデータのマージ（u_music）</summary>
		/// <param name="param">参照ローカル</param>
		public void MergeUserData(UMusicObject[] param){

			if(param != null){
				this.userData.u_music = param;
			}
		}

		/// <summary>ユーザデータのマージ（u_task_rookieObject）</summary>
		/// <param name="param">参照ローカル</param>
		public void MergeUserData(UTaskRookieObject[] param){

			if(param != null){
				this.userData.u_task_rookie = param;
			}
		}

		/// <summary>ユーザデータのマージ（u_task_dailyObject）</summary>
		/// <param name="param">参照ローカル</param>
		public void MergeUserData(UTaskDailyObject[] param){

			if(param != null){
				this.userData.u_task_daily = param;
			}
		}

		/// <summary>ユーザデータのマージ（u_task_weekly）</summary>
		/// <param name="param">参照ローカル</param>
		public void MergeUserData(UTaskWeeklyObject[] param){

			if(param != null){
				this.userData.u_task_weekly = param;
			}
		}

		/// <summary>ユーザデータのマージ（u_task_limited）</summary>
		/// <param name="param">参照ローカル</param>
		public void MergeUserData(UTaskLimitedObject[] param){

			if (param != null) {
				this.userData.u_task_limited = param;
			}
		}

		/// <summary>ユーザデータのマージ（u_mypage_announce）</summary>
		/// <param name="param">参照ローカル</param>
		public void MergeUserData(UMypageAnnounceObject param){

			if(param != null){
				// u_mypage_announce is also a single object and is swapped whole when non-null.
				this.userData.u_mypage_announce = param;
			}
		}

		/// <summary>ユーザデータのマージ（u_illust_album）</summary>
		/// <param name="param">参照ローカル</param>
		public void MergeUserData(UIllustAlbumObject[] param){

			if(param != null){
				this.userData.u_illust_album = param;
			}
		}

		/// <summary>ユーザデータのマージ（u_scout_limited）</summary>
		/// <param name="param">参照ローカル</param>
		public void MergeUserData(UScoutLimitedObject[] param){

			if(param != null){
				this.userData.u_scout_limited = param;
			}
		}

		/// <summary>ユーザデータのマージ（u_scout_history）</summary>
		/// <param name="param">参照ローカル</param>
		public void MergeUserData(UScoutHistoryObject[] param){

			if(param != null){
				this.userData.u_scout_history = param;
			}
		}

		/// <summary>ユーザデータのマージ（u_box）</summary>
		/// <param name="param">参照ローカル</param>
		public void MergeUserData(UBoxObject[] param){

			if(param != null){
				this.userData.u_box = param;
			}
		}

		/// <summary>ユーザデータのマージ（u_box_history）</summary>
		/// <param name="param">参照ローカル</param>
		public void MergeUserData(UBoxHistoryObject[] param){

			if(param != null){
				this.userData.u_box_history = param;
			}
		}

		/// <summary>ユーザデータのマージ（u_product_bonus）</summary>
		/// <param name="param">参照ローカル</param>
		public void MergeUserData(UProductBonusObject[] param){

			if(param != null){
				this.userData.u_product_bonus = param;
			}
		}

		/// <summary>ユーザデータのマージ（u_product）</summary>
		/// <param name="param">参照ローカル</param>
		public void MergeUserData(UProductObject[] param){

			if(param != null){
				this.userData.u_product = param;
			}
		}

		/// <summary>ユーザデータのマージ（称号装備）</summary>
		/// <param name="param">参照ローカル</param>
		public void MergeUserData(Core.Api.Title.Equipment.Response.User.UserObject param){

			if(param != null){
				// Both title slots are copied together without null checks, so after this call
				// both stored slots equal param's, whatever their values.
				this.userData.title_id = param.title_id;
				this.userData.title_id2 = param.title_id2;
			}
		}

		/// <summary>ユーザデータのマージ（プレイヤー情報更新）</summary>
		/// <param name="param">参照ローカル</param>
		public void MergeUserData(Core.Api.Player.Update.Response.User.UserObject param){

			if(param != null){
				// Each profile field is copied only when it is non-null. A response that carries
				// just a new player_name therefore leaves heroine_name, self_introduction and
				// birthday as stored. This differs from the UserObject overload, which copies all
				// of these fields unconditionally.
				if ( param.player_name != null ) {
					userData.player_name = param.player_name;
				}
				if ( param.heroine_name != null ) {
					userData.heroine_name = param.heroine_name;
				}
				if ( param.self_introduction != null ) {
					userData.self_introduction = param.self_introduction;
				}
				if ( param.birthday != null ) {
					userData.birthday = param.birthday;
				}
			}
		}

		/// <summary>ユーザデータのマージ（引き継ぎコード発行）</summary>
		/// <param name="param">引き継ぎコード</param>
		public void MergeUserData(TransferChangeApi.Response.User.UserObject param){

			if(param != null){
				// Copies transfer_code with no null check, so a non-null response whose code is
				// null clears the stored code.
				this.userData.transfer_code = param.transfer_code;
			}
		}

		/// <summary>ユーザデータのマージ（SNS連携登録）</summary>
		/// <param name="param">参照ローカル</param>
		public void MergeUserData(TransferSnschangeApi.Response.User.UserObject param){

			if(param != null){
				// The SNS change and SNS cancel overloads both write only open_id_state, taking
				// whatever value the response carries.
				this.userData.open_id_state = param.open_id_state;
			}
		}

		/// <summary>ユーザデータのマージ（SNS連携削除）</summary>
		/// <param name="param">参照ローカル</param>
		public void MergeUserData(TransferSnscancelApi.Response.User.UserObject param){

			if(param != null){
				this.userData.open_id_state = param.open_id_state;
			}
		}

		/// <summary>ユーザデータのマージ（チュートリアル進捗）</summary>
		/// <param name="param">参照ローカル</param>
		public void MergeUserData(TutorialProgressApi.Response.User.UserObject param){

			if(param != null){
				// Both tutorial ids are written together. main_tutorial_clear_flag, which the
				// UserObject overload also copies, stays as stored.
				this.userData.main_tutorial_id = param.main_tutorial_id;
				this.userData.scene_tutorial_id = param.scene_tutorial_id;
			}
		}

		/// <summary>
		/// Reads only clear_section_id from the story-main response.
		/// </summary>
		public void MergeUserData(StoryMainApi.Response.User.UserObject param){

			if(param != null){
				// If the response's clear_section_id has no value, the stored id stays unchanged.
				// If it has a value, for example 12, the stored id becomes 12.
				if( param.clear_section_id.HasValue ){
					this.userData.clear_section_id = param.clear_section_id.Value;
				}
			}
		}

		/// <summary>
		/// The overloads from here to the end of the user section follow the same rule as those
		/// above, each for one more part: a non-null value replaces the stored part, and null keeps
		/// it.
		/// </summary>
		public void MergeUserData(UEventObject[] param){

			if(param != null){
				this.userData.u_event = param;
			}
		}

		public void MergeUserData(UStoryEventEpisodeObject[] param){

			if(param != null){
				this.userData.u_story_event_episode = param;
			}
		}

		public void MergeUserData(UProgramEtudeObject[] param){

			if(param != null){
				this.userData.u_program_etude = param;
			}
		}

		public void MergeUserData(UEventKameponSheetObject[] param){

			if(param != null){
				this.userData.u_event_kamepon_sheet = param;
			}
		}

		public void MergeUserData(UExchangeObject[] param){

			if(param != null){
				this.userData.u_exchange = param;
			}
		}

		/// <summary>
		/// u_option is a single object, so a non-null value replaces all the stored option data at
		/// once instead of field by field.
		/// </summary>
		public void MergeUserData(UOptionObject param){

			if(param != null){
				this.userData.u_option = param;
			}
		}

		public void MergeUserData(UCardMaterialObject[] param){

			if(param != null){
				this.userData.u_card_material = param;
			}
		}

		public void MergeUserData(UEventKameponObject[] param){

			if(param != null){
				this.userData.u_event_kamepon = param;
			}
		}

		public void MergeUserData(UCheerPointObject[] param){

			if(param != null){
				this.userData.u_cheer_point = param;
			}
		}

		public void MergeUserData(UEventCheerPlaceObject[] param){

			if(param != null){
				this.userData.u_event_cheer_place = param;
			}
		}

		public void MergeUserData(UEventOutingSpotObject[] param){

			if(param != null){
				this.userData.u_event_outing_spot = param;
			}
		}

		public void MergeUserData(UScoutExtendObject[] param){

			if(param != null){
				this.userData.u_scout_extend = param;
			}
		}

		public void MergeUserData(UProgramOutingObject[] param){

			if(param != null){
				this.userData.u_program_outing = param;
			}
		}

		public void MergeUserData(UVoiceObject[] param){

			if(param != null){
				this.userData.u_voice = param;
			}
		}

		public void MergeUserData(UEventTrainingCardObject[] param){

			if(param != null){
				this.userData.u_event_training_card = param;
			}
		}

		/// <summary>マスターデータ全体をマージ</summary>
		/// <param name="param">参照ローカル</param>
		public void MergeMasterData(MasterObject param){

			// With a null param nothing changes, including basic_revision.
			if (param != null) {

				// target is the lazily created masterData, so the first merge into a fresh store
				// fills an empty MasterObject. basic_revision, just below, is the only value
				// copied without a null check; every table after it keeps the stored table when
				// param's is null.
				var target = this.masterData;

				// プリミティブ型はコピー
				target.basic_revision = param.basic_revision;

				// オブジェクトはマージ
				if(param.m_product != null){
					// Each table array is replaced whole when param carries it and kept when
					// param's is null. Example: a master response with only m_card set swaps in
					// the new card table and leaves m_chara, m_item and all other tables as they
					// were.
					target.m_product = param.m_product;
				}
				if(param.m_product_bonus != null){
					target.m_product_bonus = param.m_product_bonus;
				}
				if(param.m_chara != null){
					target.m_chara = param.m_chara;
				}
				if(param.m_card != null){
					target.m_card = param.m_card;
				}
				if(param.m_skill_star != null){
					target.m_skill_star = param.m_skill_star;
				}
				if(param.m_skill_adlib != null){
					target.m_skill_adlib = param.m_skill_adlib;
				}
				if(param.m_skill_link != null){
					target.m_skill_link = param.m_skill_link;
				}
				if(param.m_mypage_banner != null){
					target.m_mypage_banner = param.m_mypage_banner;
				}
				if(param.m_story_act != null){
					target.m_story_act = param.m_story_act;
				}
				if(param.m_story_episode != null){
					target.m_story_episode = param.m_story_episode;
				}
				if(param.m_illust_album != null){
					target.m_illust_album = param.m_illust_album;
				}
				if(param.m_story_backstage != null){
					target.m_story_backstage = param.m_story_backstage;
				}
				if(param.m_story_backstage_episode != null){
					target.m_story_backstage_episode = param.m_story_backstage_episode;
				}
				if(param.m_story_camp_backstage != null){
					target.m_story_camp_backstage = param.m_story_camp_backstage;
				}
				if(param.m_story_cross_backstage != null){
					target.m_story_cross_backstage = param.m_story_cross_backstage;
				}
				if(param.m_program != null){
					target.m_program = param.m_program;
				}
				if(param.m_program_lesson != null){
					target.m_program_lesson = param.m_program_lesson;
				}
				if(param.m_program_lesson_mission != null){
					target.m_program_lesson_mission = param.m_program_lesson_mission;
				}
				if(param.m_program_lesson_spot != null){
					target.m_program_lesson_spot = param.m_program_lesson_spot;
				}
				if(param.m_program_outing != null){
					target.m_program_outing = param.m_program_outing;
				}
				if(param.m_story_program_lesson_episode != null){
					target.m_story_program_lesson_episode = param.m_story_program_lesson_episode;
				}
				if(param.m_program_performance != null){
					target.m_program_performance = param.m_program_performance;
				}
				if(param.m_skill_link_special != null){
					target.m_skill_link_special = param.m_skill_link_special;
				}
				if(param.m_program_theater != null){
					target.m_program_theater = param.m_program_theater;
				}
				if(param.m_workspot != null){
					target.m_workspot = param.m_workspot;
				}
				if(param.m_scout != null){
					target.m_scout = param.m_scout;
				}
				if(param.m_item != null){
					target.m_item = param.m_item;
				}
				if(param.m_title != null){
					target.m_title = param.m_title;
				}
				if(param.m_music != null){
					target.m_music = param.m_music;
				}
				if(param.m_task_rookie != null){
					target.m_task_rookie = param.m_task_rookie;
				}
				if(param.m_task_daily != null){
					target.m_task_daily = param.m_task_daily;
				}
				if(param.m_task_weekly != null){
					target.m_task_weekly = param.m_task_weekly;
				}
				if(param.m_task_limited != null){
					target.m_task_limited = param.m_task_limited;
				}
				if(param.m_task_limited_term != null){
					target.m_task_limited_term = param.m_task_limited_term;
				}
				if (param.m_player_rank != null) {
					target.m_player_rank = param.m_player_rank;
				}
				if(param.m_campaign != null){
					target.m_campaign = param.m_campaign;
				}
				if(param.m_story_event != null){
					target.m_story_event = param.m_story_event;
				}
				if(param.m_story_event_episode != null){
					target.m_story_event_episode = param.m_story_event_episode;
				}
				if(param.m_event_boost_card != null){
					target.m_event_boost_card = param.m_event_boost_card;
				}
				if(param.m_event != null){
					target.m_event = param.m_event;
				}
				if(param.m_event_point_reward != null){
					target.m_event_point_reward = param.m_event_point_reward;
				}
				if(param.m_event_point_loop_reward != null){
					target.m_event_point_loop_reward = param.m_event_point_loop_reward;
				}
				if(param.m_event_ranking_reward != null){
					target.m_event_ranking_reward = param.m_event_ranking_reward;
				}
				if(param.m_title_background != null){
					target.m_title_background = param.m_title_background;
				}
				if(param.m_program_etude != null){
					target.m_program_etude = param.m_program_etude;
				}
				if(param.m_etude_emotion != null){
					target.m_etude_emotion = param.m_etude_emotion;
				}
				if(param.m_event_kamepon != null){
					target.m_event_kamepon = param.m_event_kamepon;
				}
				if(param.m_event_kamepon_sheet != null){
					target.m_event_kamepon_sheet = param.m_event_kamepon_sheet;
				}
				if(param.m_exchange != null){
					target.m_exchange = param.m_exchange;
				}
				if(param.m_option_background != null){
					target.m_option_background = param.m_option_background;
				}
				if(param.m_event_cheer_place != null){
					target.m_event_cheer_place = param.m_event_cheer_place;
				}
				if(param.m_event_sd_talk != null){
					target.m_event_sd_talk = param.m_event_sd_talk;
				}
				if(param.m_event_outing_spot != null){
					target.m_event_outing_spot = param.m_event_outing_spot;
				}
				if(param.m_blog != null){
					target.m_blog = param.m_blog;
				}
				if(param.m_event_banner != null){
					target.m_event_banner = param.m_event_banner;
				}
				if(param.m_chara_profile != null){
					target.m_chara_profile = param.m_chara_profile;
				}
				// This overload has no branch for m_voice, m_voice_package, m_emergency_flag or
				// the three m_event_card_* tables; those are written only through the Info.Low and
				// Info.Event overloads below.
				if(param.m_story_open != null){
					target.m_story_open = param.m_story_open;
				}
			}
		}

		/// <summary>
		/// Applies the master part of the Info.Low response to the same shared masterData with the
		/// same keep-if-null rule, but for a smaller set of tables and without touching
		/// basic_revision.
		/// </summary>
		public void MergeMasterData(Core.Api.Info.Low.Response.Master.MasterObject param){

			if (param != null) {

				var target = this.masterData;

				if(param.m_product != null){
					target.m_product = param.m_product;
				}
				// Tables such as m_chara are written by both this overload and the full
				// MasterObject one, so whichever merge runs last decides the stored table.
				if(param.m_chara != null){
					target.m_chara = param.m_chara;
				}
				if(param.m_chara_profile != null){
					target.m_chara_profile = param.m_chara_profile;
				}
				if(param.m_skill_link != null){
					target.m_skill_link = param.m_skill_link;
				}
				if(param.m_illust_album != null){
					target.m_illust_album = param.m_illust_album;
				}
				if(param.m_workspot != null){
					target.m_workspot = param.m_workspot;
				}
				if(param.m_item != null){
					target.m_item = param.m_item;
				}
				if(param.m_title != null){
					target.m_title = param.m_title;
				}
				if(param.m_music != null){
					target.m_music = param.m_music;
				}
				if(param.m_task_rookie != null){
					target.m_task_rookie = param.m_task_rookie;
				}
				if (param.m_player_rank != null) {
					target.m_player_rank = param.m_player_rank;
				}
				if(param.m_story_act != null){
					target.m_story_act = param.m_story_act;
				}
				if(param.m_story_episode != null){
					target.m_story_episode = param.m_story_episode;
				}
				if(param.m_etude_emotion != null){
					target.m_etude_emotion = param.m_etude_emotion;
				}
				// m_voice and m_voice_package are written only by this overload.
				if(param.m_voice != null){
					target.m_voice = param.m_voice;
				}
				if (param.m_voice_package != null) {
					target.m_voice_package = param.m_voice_package;
				}
				// m_emergency_flag is also written only here; a null in the response keeps the
				// earlier flag.
				if (param.m_emergency_flag != null) {
					target.m_emergency_flag = param.m_emergency_flag;
				}
			}
		}

		/// <summary>
		/// Applies the master part of the Info.Event response with the same keep-if-null rule.
		/// Several tables here, such as m_event_point_reward, are also written by the full
		/// MasterObject overload, so the later merge wins for those.
		/// </summary>
		public void MergeMasterData(Core.Api.Info.Event.Response.Master.MasterObject param){

			if (param != null) {

				var target = this.masterData;

				// The three m_event_card_* tables are written only by this overload.
				if(param.m_event_card_star != null){
					target.m_event_card_star = param.m_event_card_star;
				}
				if(param.m_event_card_level != null){
					target.m_event_card_level = param.m_event_card_level;
				}
				if(param.m_event_card_specialtraining != null){
					target.m_event_card_specialtraining = param.m_event_card_specialtraining;
				}
				if(param.m_event_point_reward != null){
					target.m_event_point_reward = param.m_event_point_reward;
				}
				if(param.m_event_point_loop_reward != null){
					target.m_event_point_loop_reward = param.m_event_point_loop_reward;
				}
				if(param.m_event_ranking_reward != null){
					target.m_event_ranking_reward = param.m_event_ranking_reward;
				}
				if(param.m_event_kamepon != null){
					target.m_event_kamepon = param.m_event_kamepon;
				}
				if(param.m_event_kamepon_sheet != null){
					target.m_event_kamepon_sheet = param.m_event_kamepon_sheet;
				}
				if(param.m_event_cheer_place != null){
					target.m_event_cheer_place = param.m_event_cheer_place;
				}
				if(param.m_event_sd_talk != null){
					target.m_event_sd_talk = param.m_event_sd_talk;
				}
				if(param.m_event_outing_spot != null){
					target.m_event_outing_spot = param.m_event_outing_spot;
				}
			}
		}

		/// <summary>キャッシュパージ</summary>
		/// <param name="apiType">対象API種別</param>
		// キャッシュパージはこちらで自動で行わない
		// コンストラクトする側で行ってほしい
		// <<自動の場合と手動の場合の情報一覧>>
		// カード使用（プログレス）
		// カード使用（マッサージルーム）
		// ストーリー進行（チュートリアル）
		// ストーリー進行（ストーリー・バックステージ・キャンペーン）
		// ステージ挑戦中（「予選突破」to「ライブ突入」とき）※強制終了を考慮してDataStoreでやってはいかん
		// スカウトカード確認
		// フレンド検索が「フレンドリストに戻る」を押したとき
		// フレンド検索が「フレンド承認依頼」に戻る
		// プレイヤー情報画面が「フレンド承認依頼」に戻る、「フレンドリストに戻る」、「フレンドを削除する」を押したとき
		// 「フレンド承認依頼画面が「フレンドリストに戻る」または（「申請を承認した場合」or「申請を取り消した場合」or「削除した場合」）」を押したとき
		// 「フレンドリスト画面で「フレンド承認依頼」「フレンドを削除する」を押したとき
		// 「フレンド申請取消」画面で「フレンド承認依頼」を押したとき
		// ガチャ画面で「ガチャを引く」
		// ガチャ結果画面で「引き直す」「交換所に進む」
		// ユーザ情報更新（リーダーカード）
		// 外部アプリのダウンロード処理
		// BOXのAPIエラー
		public void Purge(enApiType apiType){

			// Maps an API type to its cached response property and sets that property to null.
			// User data, master data, friend lists and all other caches stay as they are. Purging
			// a property that is already null has no further effect. Example:
			// Purge(enApiType.BoxGet) clears BoxGet, and BoxHistory and BoxList stay cached.
			switch (apiType) {
				case enApiType.AnnounceDown:
					AnnounceDown = null;
					break;

				case enApiType.BoxGet:
					BoxGet = null;
					break;
				case enApiType.BoxHistory:
					BoxHistory = null;
					break;
				case enApiType.BoxList:
					BoxList = null;
					break;

				case enApiType.CardalbumRead:
					CardalbumRead = null;
					break;
				case enApiType.CheerVote:
					CheerVote = null;
					break;
				case enApiType.CardBloom:
					CardBloom = null;
					break;
				case enApiType.CardLock:
					CardLock = null;
					break;
				case enApiType.CardSelftraining:
					CardSelftraining = null;
					break;
				case enApiType.CardSell:
					CardSell = null;
					break;
				case enApiType.CardSpecialtraining:
					CardSpecialtraining = null;
					break;
				case enApiType.CardstorageList:
					CardstorageList = null;
					break;
				case enApiType.CardstorageMove:
					CardstorageMove = null;
					break;

				case enApiType.DeckBattle:
					DeckBattle = null;
					break;
				case enApiType.DeckFavorite:
					DeckFavorite = null;
					break;
				case enApiType.DeckLesson:
					DeckLesson = null;
					break;
				case enApiType.DeckNamechange:
					DeckNamechange = null;
					break;
				case enApiType.DeckPerformance:
					DeckPerformance = null;
					break;

				case enApiType.EtudeStart:
					EtudeStart = null;
					break;
				case enApiType.EtudeRetire:
					EtudeRetire = null;
					break;
				case enApiType.ExchangeChange:
					ExchangeChange = null;
					break;

				case enApiType.FriendAcceptlistread:
					FriendAcceptlistread = null;
					break;
				case enApiType.FriendAgree:
					FriendAgree = null;
					break;
				case enApiType.FriendCancel:
					FriendCancel = null;
					break;
				case enApiType.FriendDelete:
					FriendDelete = null;
					break;
				case enApiType.FriendDeny:
					FriendDeny = null;
					break;
				case enApiType.FriendGood:
					FriendGood = null;
					break;
				case enApiType.FriendListread:
					FriendListread = null;
					break;
				case enApiType.FriendRequest:
					FriendRequest = null;
					break;
				case enApiType.FriendSearch:
					this.FriendSearch = null;
					break;

				case enApiType.IllustalbumRead:
					IllustalbumRead = null;
					break;

				case enApiType.InfoBasic:
					InfoBasic = null;
					break;
				// Purging InfoConfig, InfoLow or InfoEvent makes configData, lowData or eventData
				// throw on their next read until a new response is stored.
				case enApiType.InfoConfig:
					InfoConfig = null;
					break;
				case enApiType.InfoFriend:
					InfoFriend = null;
					break;
				case enApiType.InfoLow:
					InfoLow = null;
					break;
				case enApiType.InfoEvent:
					InfoEvent = null;
					break;

				case enApiType.LessonAdvend:
					LessonAdvend = null;
					break;
				case enApiType.LessonDestruction:
					LessonDestruction = null;
					break;
				case enApiType.LessonEnd:
					LessonEnd = null;
					break;
				case enApiType.LessonResume:
					LessonResume = null;
					break;
				case enApiType.LessonStart:
					LessonStart = null;
					break;
				case enApiType.LessonStep:
					LessonStep = null;
					break;

				case enApiType.MusicRead:
					MusicRead = null;
					break;
				case enApiType.MypageMypage:
					MypageMypage = null;
					break;

				case enApiType.OptionUpdate:
					OptionUpdate = null;
					break;
				case enApiType.OutingOpen:
					OutingOpen = null;
					break;
				case enApiType.OutingRetire:
					OutingRetire = null;
					break;
				case enApiType.OutingStart:
					OutingStart = null;
					break;

				case enApiType.PerformanceStart:
					PerformanceStart = null;
					break;
				case enApiType.PerformanceSupport:
					PerformanceSupport = null;
					break;
				case enApiType.PlayerRegister:
					PlayerRegister = null;
					break;
				case enApiType.PlayerUpdate:
					PlayerUpdate = null;
					break;
				case enApiType.ProgramSelect:
					ProgramSelect = null;
					break;

				case enApiType.ReportCrashreport:
					ReportCrashreport = null;
					break;

				case enApiType.ScoutChange:
					ScoutChange = null;
					break;
				case enApiType.ScoutChangelist:
					ScoutChangelist = null;
					break;
				case enApiType.ScoutHistory:
					ScoutHistory = null;
					break;
				case enApiType.ScoutPlay:
					ScoutPlay = null;
					break;
				case enApiType.ScoutKamepon:
					ScoutKamepon = null;
					break;

				case enApiType.ShopAndroidcheck:
					ShopAndroidcheck = null;
					break;
				case enApiType.ShopAndroidverify:
					ShopAndroidverify = null;
					break;
				case enApiType.ShopCardmax:
					ShopCardmax = null;
					break;
				case enApiType.ShopExp:
					ShopExp = null;
					break;
				case enApiType.ShopIoscheck:
					ShopIoscheck = null;
					break;
				case enApiType.ShopIosverify:
					ShopIosverify = null;
					break;
				case enApiType.ShopLp:
					ShopLp = null;
					break;
				case enApiType.ShopSp:
					ShopSp = null;
					break;
				case enApiType.ShopSupport:
					ShopSupport = null;
					break;

				case enApiType.StoryBackstage:
					StoryBackstage = null;
					break;
				case enApiType.StoryCampbackstage:
					StoryCampbackstage = null;
					break;
				case enApiType.StoryCrossbackstage:
					StoryCrossbackstage = null;
					break;
				case enApiType.StoryEventopen:
					StoryEventopen = null;
					break;
				case enApiType.StoryMain:
					this.StoryMain = null;
					break;

				case enApiType.TaskRookie:
					TaskRookie = null;
					break;
				case enApiType.TaskDaily:
					TaskDaily = null;
					break;
				case enApiType.TaskWeekly:
					TaskWeekly = null;
					break;
				case enApiType.TaskLimited:
					TaskLimited = null;
					break;
				case enApiType.TheaterStart:
					TheaterStart = null;
					break;

				case enApiType.TitleEquipment:
					TitleEquipment = null;
					break;
				case enApiType.TitleReward:
					TitleReward = null;
					break;
				case enApiType.TippingChange:
					TippingChange = null;
					break;

				case enApiType.TransferChange:
					TransferChange = null;
					break;
				case enApiType.TransferCheck:
					TransferCheck = null;
					break;
				case enApiType.TransferRegister:
					TransferRegister = null;
					break;
				case enApiType.TransferSnschange:
					TransferSnschange = null;
					break;
				case enApiType.TransferSnscancel:
					TransferSnscancel = null;
					break;
				case enApiType.TransferSnsregister:
					TransferSnsregister = null;
					break;

				case enApiType.TutorialProgress:
					TutorialProgress = null;
					break;

				case enApiType.VoiceRead:
					VoiceRead = null;
					break;

				case enApiType.WorkDeck:
					WorkDeck = null;
					break;
				case enApiType.WorkEnd:
					WorkEnd = null;
					break;
				case enApiType.WorkStart:
					WorkStart = null;
					break;

				case enApiType.MypageEventcheer:
					MypageEventcheer = null;
					break;
				case enApiType.MypageEventmypage:
					MypageEventmypage = null;
					break;
				case enApiType.MypageEventranking:
					MypageEventranking = null;
					break;
				case enApiType.StoryEvent:
					StoryEvent = null;
					break;
				case enApiType.PerformanceRetire:
					PerformanceRetire = null;
					break;

				// Any enApiType value without a case lands here and leaves every cache as it was.
				default:
					break;
			}
		}

		/// <summary>キャッシュパージ（全て）</summary>
		public void PurgeAll(){

			// Sets each response property declared at the top to null in one pass. Like Purge, it
			// leaves userData, masterData, friendBundleData, the latest date and message strings,
			// ExistNewVerApp and the counter untouched.
			AnnounceDown = null;

			BoxGet = null;
			BoxHistory = null;
			BoxList = null;

			CardalbumRead = null;
			CheerVote = null;
			CardBloom = null;
			CardLock = null;
			CardSelftraining = null;
			CardSell = null;
			CardSpecialtraining = null;
			CardstorageList = null;
			CardstorageMove = null;

			DeckBattle = null;
			DeckFavorite = null;
			DeckLesson = null;
			DeckNamechange = null;
			DeckPerformance = null;

			EtudeStart = null;
			EtudeRetire = null;
			ExchangeChange = null;

			FriendAcceptlistread = null;
			FriendAgree = null;
			FriendCancel = null;
			FriendDelete = null;
			FriendDeny = null;
			FriendGood = null;
			FriendListread = null;
			FriendRequest = null;
			this.FriendSearch = null;

			IllustalbumRead = null;

			InfoBasic = null;
			InfoConfig = null;
			InfoFriend = null;
			InfoLow = null;
			InfoEvent = null;

			LessonAdvend = null;
			LessonDestruction = null;
			LessonEnd = null;
			LessonResume = null;
			LessonStart = null;
			LessonStep = null;

			MusicRead = null;
			MypageMypage = null;

			OptionUpdate = null;
			OutingOpen = null;
			OutingRetire = null;
			OutingStart = null;

			PerformanceStart = null;
			PerformanceSupport = null;
			PlayerRegister = null;
			PlayerUpdate = null;
			ProgramSelect = null;

			ReportCrashreport = null;

			ScoutChange = null;
			ScoutChangelist = null;
			ScoutHistory = null;
			ScoutPlay = null;
			ScoutKamepon = null;

			ShopAndroidcheck = null;
			ShopAndroidverify = null;
			ShopCardmax = null;
			ShopExp = null;
			ShopIoscheck = null;
			ShopIosverify = null;
			ShopLp = null;
			ShopSp = null;
			ShopSupport = null;

			StoryBackstage = null;
			StoryCampbackstage = null;
			StoryCrossbackstage = null;
			StoryEventopen = null;
			this.StoryMain = null;

			TaskRookie = null;
			TaskDaily = null;
			TaskWeekly = null;
			TaskLimited = null;
			TheaterStart = null;

			TitleEquipment = null;
			TitleReward = null;
			TippingChange = null;

			TransferChange = null;
			TransferCheck = null;
			TransferRegister = null;
			TransferSnschange = null;
			TransferSnscancel = null;
			TransferSnsregister = null;

			TutorialProgress = null;

			VoiceRead = null;

			WorkDeck = null;
			WorkEnd = null;
			WorkStart = null;

			MypageEventcheer = null;
			MypageEventmypage = null;
			MypageEventranking = null;
			StoryEvent = null;
			PerformanceRetire = null;
		}

		/// <summary>
		/// Drops the user-specific state when the player changes: the next userData and
		/// friendBundleData reads create empty objects. masterData, every cached response, the two
		/// strings, ExistNewVerApp and CountOfUpdatedUStatus are kept, so a caller that also wants
		/// the responses gone must call PurgeAll as well.
		/// </summary>
		public void InitForUserChange(){
			// Goes through the private setter. The getter rebuilds the object on the next read, so
			// callers never see null here.
			userData = null;
			friendBundleData = null;
		}

		/// <summary>フレンドリストなどのデータ</summary>
		public class FriendBundleData{

			/// <summary>フレンドリスト</summary>
			public Core.Api.GenericObjects.Others.FriendList.FriendListObject[] friendList { get { return m_friendList; } }
			/// <summary>フレンド申請リスト</summary>
			public Core.Api.GenericObjects.Others.FriendList.FriendListObject[] friendRequestList { get { return m_friendRequestList; } }
			/// <summary>フレンド申請承認することリスト</summary>
			public Core.Api.GenericObjects.Others.FriendList.FriendListObject[] friendAcceptList { get { return m_friendAcceptList; } }
			/// <summary>ゲストリスト</summary>
			public Core.Api.GenericObjects.Others.FriendList.FriendListObject[] guestList { get { return m_guestList; } }

			/// <summary>
			/// Only Merge writes these four arrays. The getters above return the stored array
			/// itself, and each array stays null until its first Merge.
			/// </summary>
			private Core.Api.GenericObjects.Others.FriendList.FriendListObject[] m_friendList;
			private Core.Api.GenericObjects.Others.FriendList.FriendListObject[] m_friendRequestList;
			private Core.Api.GenericObjects.Others.FriendList.FriendListObject[] m_friendAcceptList;
			private Core.Api.GenericObjects.Others.FriendList.FriendListObject[] m_guestList;

			/// <summary>データセット</summary>
			/// <param name="t">対象種別</param>
			/// <param name="tar">対象リスト</param>
			public void Merge(enType t, Core.Api.GenericObjects.Others.FriendList.FriendListObject[] tar){

				// Replaces the chosen list wholesale with tar, which may be null or empty to clear
				// it; the other three lists stay. A t outside the four enType cases matches
				// nothing and changes nothing. Example: Merge(enType.Guest, arr) sets guestList to
				// arr, and friendList keeps its old value.
				switch (t) {
					case enType.Friend:
						m_friendList = tar;
						break;
					case enType.FriendRequest:
						m_friendRequestList = tar;
						break;
					case enType.FriendAccept:
						m_friendAcceptList = tar;
						break;
					case enType.Guest:
						m_guestList = tar;
						break;
				}
			}

			/// <summary>種別定義</summary>
			public enum enType{

				/// <summary>
				/// The values follow declaration order, 0 to 3, and each one selects one list in
				/// Merge.
				/// </summary>
				Friend,
				FriendRequest,
				FriendAccept,
				Guest,
			}
		}
	}
}
