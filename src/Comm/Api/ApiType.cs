/*
 * Holds the relative path of each game API endpoint, plus a production base address, as string
 * constants. The static GetApiPath maps an enApiType value to its path through one switch. The
 * paths have no host and no leading slash, so a caller puts a base such as ServerProduct in front
 * of them. Nothing here keeps state: every public member is a constant or static, and the
 * constructor is empty. An enApiType value with no case gets null back, so a new endpoint needs
 * both a constant and a matching case.
 */
namespace Comm.Api
{
    /// <summary>
    /// A container for constants and one static lookup method. Creating an instance gives nothing
    /// that the static members don't already give.
    /// </summary>
    public class ApiType
    {
        private const string URLServerDev = "https://dev-api.game.example/";
        private const string URLServerTest = "https://tst-api.game.example/";
        private const string URLServerDebug = "https://dbg-api.game.example/";
        private const string URLServerStaging = "https://stg-api.game.example/";
        private const string URLServerFix = "https://fix-api.game.example/";
        private const string URLServerProduct = "https://api.game.example/";
        private const string URLServerLog = "http://203.0.113.10/";
        private const string URLServerDocker = "https://doc-api.game.example/";

        /// <summary>
        /// Public production base address. It ends with a slash and the paths below start without
        /// one, so plain concatenation such as ServerProduct + ApiBoxGet ends in "/api/box/get"
        /// with a single separator. Being a const, its value is copied into any assembly that reads
        /// it when that assembly is compiled, so changing it requires rebuilding those assemblies.
        /// </summary>
        public const string ServerProduct = "https://api.game.example/";

        //サーバーのホスト後に続く各APIのパス
        public const string ApiAnnounceDown = "api/announce/down";
        /// <summary>
        /// Every path constant follows one naming rule. "Api" plus the segment after api/ plus the
        /// final segment, each written with a capital first letter, gives the name, and the path is
        /// the lowercase segments joined by slashes. For example, ApiBoxGet is "api/box/get" and
        /// ApiCardstorageMove is "api/cardstorage/move". New endpoints should keep this rule so the
        /// name alone shows the path.
        /// </summary>
        public const string ApiBoxGet = "api/box/get";
        public const string ApiBoxHistory = "api/box/history";
        public const string ApiBoxList = "api/box/list";
        public const string ApiCardBloom = "api/card/bloom";
        public const string ApiCardLock = "api/card/lock";
        public const string ApiCardSelftraining = "api/card/selftraining";
        public const string ApiCardSell = "api/card/sell";
        public const string ApiCardSpecialtraining = "api/card/specialtraining";
        /// <summary>
        /// cardstorage and cardalbum are first segments of their own, so these paths start
        /// api/cardstorage/ and api/cardalbum/ rather than nesting under api/card/.
        /// </summary>
        public const string ApiCardstorageList = "api/cardstorage/list";
        public const string ApiCardstorageMove = "api/cardstorage/move";
        public const string ApiCardalbumRead = "api/cardalbum/read";
        public const string ApiCheerVote = "api/cheer/vote";
        public const string ApiDeckBattle = "api/deck/battle";
        public const string ApiDeckFavorite = "api/deck/favorite";
        public const string ApiDeckLesson = "api/deck/lesson";
        public const string ApiDeckNamechange = "api/deck/namechange";
        public const string ApiDeckPerformance = "api/deck/performance";
        /// <summary>
        /// Unlike most groups here, where actions run in alphabetical order, start comes before
        /// retire. Order has no effect on results, because the switch matches each value on its
        /// own.
        /// </summary>
        public const string ApiEtudeStart = "api/etude/start";
        public const string ApiEtudeRetire = "api/etude/retire";
        public const string ApiExchangeChange = "api/exchange/change";
        /// <summary>
        /// Nine paths share the api/friend/ segment. GetApiPath returns each of them for the
        /// enApiType member with the same name minus the "Api" prefix.
        /// </summary>
        public const string ApiFriendAcceptlistread = "api/friend/acceptlistread";
        public const string ApiFriendAgree = "api/friend/agree";
        public const string ApiFriendCancel = "api/friend/cancel";
        public const string ApiFriendDelete = "api/friend/delete";
        public const string ApiFriendDeny = "api/friend/deny";
        public const string ApiFriendGood = "api/friend/good";
        public const string ApiFriendListread = "api/friend/listread";
        public const string ApiFriendRequest = "api/friend/request";
        public const string ApiFriendSearch = "api/friend/search";
        public const string ApiIllustalbumRead = "api/illustalbum/read";
        /// <summary>
        /// Five paths share api/info/. ApiInfoEvent comes after ApiInfoLow, which breaks the
        /// alphabetical run of this group.
        /// </summary>
        public const string ApiInfoBasic = "api/info/basic";
        public const string ApiInfoConfig = "api/info/config";
        public const string ApiInfoFriend = "api/info/friend";
        public const string ApiInfoLow = "api/info/low";
        public const string ApiInfoEvent = "api/info/event";
        /// <summary>
        /// Six paths share api/lesson/. They are listed in alphabetical order of the action, which
        /// is not necessarily the order in which a client sends them.
        /// </summary>
        public const string ApiLessonAdvend = "api/lesson/advend";
        public const string ApiLessonDestruction = "api/lesson/destruction";
        public const string ApiLessonEnd = "api/lesson/end";
        public const string ApiLessonResume = "api/lesson/resume";
        public const string ApiLessonStart = "api/lesson/start";
        public const string ApiLessonStep = "api/lesson/step";
        public const string ApiMusicRead = "api/music/read";
        public const string ApiMypageMypage = "api/mypage/mypage";
        public const string ApiOptionUpdate = "api/option/update";
        public const string ApiOutingOpen = "api/outing/open";
        public const string ApiOutingRetire = "api/outing/retire";
        public const string ApiOutingStart = "api/outing/start";
        /// <summary>
        /// Only two of the three api/performance/ paths are here. ApiPerformanceRetire sits at the
        /// end of the class, so a search for every performance endpoint has to cover both places.
        /// </summary>
        public const string ApiPerformanceStart = "api/performance/start";
        public const string ApiPerformanceSupport = "api/performance/support";
        public const string ApiPlayerRegister = "api/player/register";
        public const string ApiPlayerUpdate = "api/player/update";
        public const string ApiProgramSelect = "api/program/select";
        public const string ApiReportCrashreport = "api/report/crashreport";
        public const string ApiScoutChange = "api/scout/change";
        public const string ApiScoutChangelist = "api/scout/changelist";
        public const string ApiScoutHistory = "api/scout/history";
        public const string ApiScoutPlay = "api/scout/play";
        public const string ApiScoutKamepon = "api/scout/kamepon";
        /// <summary>
        /// The shop group has a check path and a verify path for both Android and iOS, alongside
        /// the other shop actions. Each pair is picked separately through its own enApiType member.
        /// </summary>
        public const string ApiShopAndroidcheck = "api/shop/androidcheck";
        public const string ApiShopAndroidverify = "api/shop/androidverify";
        public const string ApiShopCardmax = "api/shop/cardmax";
        public const string ApiShopExp = "api/shop/exp";
        public const string ApiShopIoscheck = "api/shop/ioscheck";
        public const string ApiShopIosverify = "api/shop/iosverify";
        public const string ApiShopLp = "api/shop/lp";
        public const string ApiShopSp = "api/shop/sp";
        public const string ApiShopSupport = "api/shop/support";
        public const string ApiStoryBackstage = "api/story/backstage";
        public const string ApiStoryCampbackstage = "api/story/campbackstage";
        public const string ApiStoryCrossbackstage = "api/story/crossbackstage";
        public const string ApiStoryEventopen = "api/story/eventopen";
        public const string ApiStoryMain = "api/story/main";
        /// <summary>
        /// ApiTaskRookie is the only task path in this position. The daily, weekly and limited task
        /// paths come later, after the work group.
        /// </summary>
        public const string ApiTaskRookie = "api/task/rookie";
        public const string ApiTheaterStart = "api/theater/start";
        public const string ApiTitleEquipment = "api/title/equipment";
        public const string ApiTitleReward = "api/title/reward";
        public const string ApiTippingChange = "api/tipping/change";
        /// <summary>
        /// Six paths share api/transfer/. Three of them carry an "sns" prefix on the action:
        /// snscancel, snschange and snsregister.
        /// </summary>
        public const string ApiTransferChange = "api/transfer/change";
        public const string ApiTransferCheck = "api/transfer/check";
        public const string ApiTransferRegister = "api/transfer/register";
        public const string ApiTransferSnscancel = "api/transfer/snscancel";
        public const string ApiTransferSnschange = "api/transfer/snschange";
        public const string ApiTransferSnsregister = "api/transfer/snsregister";
        public const string ApiTutorialProgress = "api/tutorial/progress";
        public const string ApiVoiceRead = "api/voice/read";
        public const string ApiWorkDeck = "api/work/deck";
        public const string ApiWorkEnd = "api/work/end";
        public const string ApiWorkStart = "api/work/start";
        /// <summary>
        /// The constants from here to the end of the class sit outside the alphabetical grouping
        /// above. Their cases in GetApiPath sit in the same trailing position after WorkStart.
        /// </summary>
        public const string ApiTaskDaily = "api/task/daily";
        public const string ApiTaskWeekly = "api/task/weekly";
        public const string ApiTaskLimited = "api/task/limited"; // イベントミッション
        /// <summary>
        /// These share the api/mypage/ segment with ApiMypageMypage but are declared apart from it.
        /// </summary>
        public const string ApiMypageEventcheer = "api/mypage/eventcheer";
        public const string ApiMypageEventmypage = "api/mypage/eventmypage";
        public const string ApiMypageEventranking = "api/mypage/eventranking";
        public const string ApiStoryEvent = "api/story/event";    // イベントストーリー読み込み
        /// <summary>
        /// ApiPerformanceRetire completes the api/performance/ set begun by ApiPerformanceStart and
        /// ApiPerformanceSupport.
        /// </summary>
        public const string ApiPerformanceRetire = "api/performance/retire";

        /// <summary>
        /// Does nothing and sets no fields, because the class holds none.
        /// </summary>
        public ApiType()
        {

        }

        /// <summary>
        /// Resolves an enApiType value to its relative path. For example, enApiType.LessonStart
        /// reaches the case that returns ApiLessonStart, so the result is "api/lesson/start".
        /// Callers still need to add a base address themselves.
        /// </summary>
        public static string GetApiPath(enApiType apiType)
        {
            // The switch has no default branch. Any value without a case leaves the switch and
            // reaches the final return.
            switch (apiType)
            {
                // Each case returns the constant whose name is "Api" followed by the enum member's
                // name. Keeping the names in step is what makes the mapping easy to check by eye.
                case enApiType.AnnounceDown:
                    return ApiAnnounceDown;
                case enApiType.BoxGet:
                    return ApiBoxGet;
                case enApiType.BoxHistory:
                    return ApiBoxHistory;
                case enApiType.BoxList:
                    return ApiBoxList;
                case enApiType.CardBloom:
                    return ApiCardBloom;
                case enApiType.CardLock:
                    return ApiCardLock;
                case enApiType.CardSelftraining:
                    return ApiCardSelftraining;
                case enApiType.CardSell:
                    return ApiCardSell;
                case enApiType.CardSpecialtraining:
                    return ApiCardSpecialtraining;
                case enApiType.CardstorageList:
                    return ApiCardstorageList;
                case enApiType.CardstorageMove:
                    return ApiCardstorageMove;
                case enApiType.CardalbumRead:
                    return ApiCardalbumRead;
                case enApiType.CheerVote:
                    return ApiCheerVote;
                case enApiType.DeckBattle:
                    return ApiDeckBattle;
                case enApiType.DeckFavorite:
                    return ApiDeckFavorite;
                case enApiType.DeckLesson:
                    return ApiDeckLesson;
                case enApiType.DeckNamechange:
                    return ApiDeckNamechange;
                case enApiType.DeckPerformance:
                    return ApiDeckPerformance;
                case enApiType.EtudeStart:
                    return ApiEtudeStart;
                case enApiType.EtudeRetire:
                    return ApiEtudeRetire;
                case enApiType.ExchangeChange:
                    return ApiExchangeChange;
                case enApiType.FriendAcceptlistread:
                    return ApiFriendAcceptlistread;
                case enApiType.FriendAgree:
                    return ApiFriendAgree;
                case enApiType.FriendCancel:
                    return ApiFriendCancel;
                case enApiType.FriendDelete:
                    return ApiFriendDelete;
                case enApiType.FriendDeny:
                    return ApiFriendDeny;
                case enApiType.FriendGood:
                    return ApiFriendGood;
                case enApiType.FriendListread:
                    return ApiFriendListread;
                case enApiType.FriendRequest:
                    return ApiFriendRequest;
                case enApiType.FriendSearch:
                    return ApiFriendSearch;
                case enApiType.IllustalbumRead:
                    return ApiIllustalbumRead;
                case enApiType.InfoBasic:
                    return ApiInfoBasic;
                case enApiType.InfoConfig:
                    return ApiInfoConfig;
                case enApiType.InfoFriend:
                    return ApiInfoFriend;
                case enApiType.InfoLow:
                    return ApiInfoLow;
                case enApiType.InfoEvent:
                    return ApiInfoEvent;
                case enApiType.LessonAdvend:
                    return ApiLessonAdvend;
                case enApiType.LessonDestruction:
                    return ApiLessonDestruction;
                case enApiType.LessonEnd:
                    return ApiLessonEnd;
                case enApiType.LessonResume:
                    return ApiLessonResume;
                case enApiType.LessonStart:
                    return ApiLessonStart;
                case enApiType.LessonStep:
                    return ApiLessonStep;
                case enApiType.MusicRead:
                    return ApiMusicRead;
                case enApiType.MypageMypage:
                    return ApiMypageMypage;
                case enApiType.OptionUpdate:
                    return ApiOptionUpdate;
                case enApiType.OutingOpen:
                    return ApiOutingOpen;
                case enApiType.OutingRetire:
                    return ApiOutingRetire;
                case enApiType.OutingStart:
                    return ApiOutingStart;
                case enApiType.PerformanceStart:
                    return ApiPerformanceStart;
                case enApiType.PerformanceSupport:
                    return ApiPerformanceSupport;
                case enApiType.PlayerRegister:
                    return ApiPlayerRegister;
                case enApiType.PlayerUpdate:
                    return ApiPlayerUpdate;
                case enApiType.ProgramSelect:
                    return ApiProgramSelect;
                case enApiType.ReportCrashreport:
                    return ApiReportCrashreport;
                case enApiType.ScoutChange:
                    return ApiScoutChange;
                case enApiType.ScoutChangelist:
                    return ApiScoutChangelist;
                case enApiType.ScoutHistory:
                    return ApiScoutHistory;
                case enApiType.ScoutPlay:
                    return ApiScoutPlay;
                case enApiType.ScoutKamepon:
                    return ApiScoutKamepon;
                case enApiType.ShopAndroidcheck:
                    return ApiShopAndroidcheck;
                case enApiType.ShopAndroidverify:
                    return ApiShopAndroidverify;
                case enApiType.ShopCardmax:
                    return ApiShopCardmax;
                case enApiType.ShopExp:
                    return ApiShopExp;
                case enApiType.ShopIoscheck:
                    return ApiShopIoscheck;
                case enApiType.ShopIosverify:
                    return ApiShopIosverify;
                case enApiType.ShopLp:
                    return ApiShopLp;
                case enApiType.ShopSp:
                    return ApiShopSp;
                case enApiType.ShopSupport:
                    return ApiShopSupport;
                case enApiType.StoryBackstage:
                    return ApiStoryBackstage;
                case enApiType.StoryCampbackstage:
                    return ApiStoryCampbackstage;
                case enApiType.StoryCrossbackstage:
                    return ApiStoryCrossbackstage;
                case enApiType.StoryEventopen:
                    return ApiStoryEventopen;
                case enApiType.StoryMain:
                    return ApiStoryMain;
                case enApiType.TaskRookie:
                    return ApiTaskRookie;
                case enApiType.TheaterStart:
                    return ApiTheaterStart;
                case enApiType.TitleEquipment:
                    return ApiTitleEquipment;
                case enApiType.TitleReward:
                    return ApiTitleReward;
                case enApiType.TippingChange:
                    return ApiTippingChange;
                case enApiType.TransferChange:
                    return ApiTransferChange;
                case enApiType.TransferCheck:
                    return ApiTransferCheck;
                case enApiType.TransferRegister:
                    return ApiTransferRegister;
                case enApiType.TransferSnscancel:
                    return ApiTransferSnscancel;
                case enApiType.TransferSnschange:
                    return ApiTransferSnschange;
                case enApiType.TransferSnsregister:
                    return ApiTransferSnsregister;
                case enApiType.TutorialProgress:
                    return ApiTutorialProgress;
                case enApiType.VoiceRead:
                    return ApiVoiceRead;
                case enApiType.WorkDeck:
                    return ApiWorkDeck;
                case enApiType.WorkEnd:
                    return ApiWorkEnd;
                case enApiType.WorkStart:
                    return ApiWorkStart;
                // These cases follow the trailing constant block in the same order. They are
                // matched by value like all the others, so their position does not matter.
                case enApiType.TaskDaily:
                    return ApiTaskDaily;
                case enApiType.TaskWeekly:
                    return ApiTaskWeekly;
                case enApiType.TaskLimited:
                    return ApiTaskLimited;
                case enApiType.MypageEventcheer:
                    return ApiMypageEventcheer;
                case enApiType.MypageEventmypage:
                    return ApiMypageEventmypage;
                case enApiType.MypageEventranking:
                    return ApiMypageEventranking;
                case enApiType.StoryEvent:
                    return ApiStoryEvent;
                case enApiType.PerformanceRetire:
                    return ApiPerformanceRetire;
            }

            // Reached for any enum value that no case names, including an integer cast to
            // enApiType. Concatenating a string with null in C# leaves the string unchanged, so
            // ServerProduct + GetApiPath(x) for such a value gives the bare base address, not an
            // error.
            return null;
        }
    }
}
