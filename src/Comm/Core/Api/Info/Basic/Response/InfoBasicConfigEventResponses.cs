/*
 * Response shapes for three info calls, basic, config and event, each wrapped in the same Root
 * envelope of status fields plus a body of its own Main type. Basic carries a revision number with
 * the shared master data and the user aggregate. Config carries one int flag and a set of URL
 * strings. Event carries a revision number with a master set made only of event tables. Each
 * namespace declares its own Main and Root, so code that names more than one of them must qualify
 * them by namespace.
 */
namespace Comm.Core.Api.Info.Basic.Response
{
    public class Main
    {
        public int basic_revision { get; set; }
        /// <summary>
        /// This is the shared GenericObjects master type, not the event MasterObject declared
        /// further down with the same short name.
        /// </summary>
        public Comm.Core.Api.GenericObjects.Master.MasterObject master { get; set; }
        /// <summary>
        /// UserObject holds the player profile together with many per-user tables as arrays; any
        /// array left unset stays null rather than empty.
        /// </summary>
        public Comm.Core.Api.GenericObjects.User.UserObject user { get; set; }
    }
    public class Root
    {
        /// <summary>
        /// status_code and exception_line are ints and read 0 when not set, while the string fields
        /// read null.
        /// </summary>
        public int status_code { get; set; }
        public string reason_phrase { get; set; }
        public string execute_date { get; set; }
        public string dialog_message { get; set; }
        public string exception_file { get; set; }
        public int exception_line { get; set; }
        public string error_message { get; set; }
        public Main body { get; set; }
    }
}
namespace Comm.Core.Api.Info.Config.Response
{
    public class Main
    {
        /// <summary>
        /// This int flag sits next to base_url_apple_review; every other member is a URL string,
        /// and this type only carries the values without checking or parsing them.
        /// </summary>
        public int           apple_review_change_flag { get; set; }
        public string        base_url_apple_review { get; set; }
        public string        base_url_resource { get; set; }
        public string        base_url_image { get; set; }   
        public string        url_store { get; set; }
        public string        url_mainte { get; set; }
        public string        url_news_all { get; set; }
        public string        url_news_event { get; set; }
        public string        url_news_trouble { get; set; }
        public string        url_scout { get; set; }
        public string        url_specified { get; set; }
        public string        url_settlement { get; set; }
        public string        url_before_inquiry { get; set; }
        public string        url_terms { get; set; }
        public string        url_privacypolicy { get; set; }
        public string        url_right { get; set; }
        public string        url_help { get; set; }
        public string        url_actors_help { get; set; }
        public string        url_transfer_twitter { get; set; }
        public string        url_backup_twitter { get; set; }
        public string        url_daily_lesson { get; set; }
        public string        url_cheer_result { get; set; }
        public string        url_cheer_point_description { get; set; }
    }
    public class Root
    {
        public int status_code { get; set; }
        public string reason_phrase { get; set; }
        public string execute_date { get; set; }
        public string dialog_message { get; set; }
        public string exception_file { get; set; }
        public int exception_line { get; set; }
        public string error_message { get; set; }
        public Main body { get; set; }
    }
}
namespace Comm.Core.Api.Info.Event.Response
{
    public class Main
    {
        public int event_revision { get; set; }
        /// <summary>
        /// Resolves to the event-only MasterObject in the nested Master namespace, not the shared
        /// GenericObjects master used by the basic response.
        /// </summary>
        public Comm.Core.Api.Info.Event.Response.Master.MasterObject master { get; set; }
    }
}
namespace Comm.Core.Api.Info.Event.Response.Master
{
    /// <summary>
    /// Holds only event master tables: eleven arrays whose element types come from the shared
    /// GenericObjects.Master namespaces, each null when unset.
    /// </summary>
    public class MasterObject
    {
        public Comm.Core.Api.GenericObjects.Master.MEventCardStar.MEventCardStarObject[] m_event_card_star { get; set; }
        public Comm.Core.Api.GenericObjects.Master.MEventCardLevel.MEventCardLevelObject[] m_event_card_level { get; set; }
        public Comm.Core.Api.GenericObjects.Master.MEventCardSpecialtraining.MEventCardSpecialtrainingObject[] m_event_card_specialtraining { get; set; }
        public Comm.Core.Api.GenericObjects.Master.MEventPointReward.MEventPointRewardObject[] m_event_point_reward { get; set; }
        public Comm.Core.Api.GenericObjects.Master.MEventPointLoopReward.MEventPointLoopRewardObject[] m_event_point_loop_reward { get; set; }
        public Comm.Core.Api.GenericObjects.Master.MEventRankingReward.MEventRankingRewardObject[] m_event_ranking_reward { get; set; }
        public Comm.Core.Api.GenericObjects.Master.MEventKamepon.MEventKameponObject[] m_event_kamepon { get; set; }
        public Comm.Core.Api.GenericObjects.Master.MEventKameponSheet.MEventKameponSheetObject[] m_event_kamepon_sheet { get; set; }
        public Comm.Core.Api.GenericObjects.Master.MEventCheerPlace.MEventCheerPlaceObject[] m_event_cheer_place { get; set; }
        public Comm.Core.Api.GenericObjects.Master.MEventSdTalk.MEventSdTalkObject[] m_event_sd_talk { get; set; }
        public Comm.Core.Api.GenericObjects.Master.MEventOutingSpot.MEventOutingSpotObject[] m_event_outing_spot { get; set; }
    }
}
namespace Comm.Core.Api.Info.Event.Response
{
    /// <summary>
    /// The namespace is reopened after the nested Master block; C# merges both declarations, so
    /// this Root and the earlier Main are siblings and body resolves to that Main.
    /// </summary>
    public class Root
    {
        public int status_code { get; set; }
        public string reason_phrase { get; set; }
        public string execute_date { get; set; }
        public string dialog_message { get; set; }
        public string exception_file { get; set; }
        public int exception_line { get; set; }
        public string error_message { get; set; }
        public Main body { get; set; }
    }
}
