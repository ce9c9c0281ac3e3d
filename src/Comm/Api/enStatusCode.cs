/*
 * Names every result an API call can end with, in bands: HTTP-style errors, the 600s about
 * account, version, revision, signature and date, the 700s for refused actions, and the client's
 * own transport and parse failures.
 */
namespace Comm.Api
{
    /// <summary>
    /// Result of an API call. 1 to 899: the server answered (status_code of the reply); OK is 200,
    /// HTTP-like codes keep their HTTP numbers. 0 and 1000 and above: set by the client itself.
    /// </summary>
    public enum enStatusCode
    {
        /// <summary>
        /// As the zero value, Unknown is what an enStatusCode field holds before anything is
        /// assigned.
        /// </summary>
        Unknown = 0,

        OK = 200,
        Forbidden = 403,
        NotFound = 404,
        Conflict = 409,
        InternalServerError = 500,
        ServiceUnavailable = 503,
        GatewayTimeout = 504,

        ChangeAppleJudgeEnv = 600,
        SuspendedAccount = 601,
        RequiredNewestVersion = 602,
        GetNewRevision = 603,
        DeniedDebugUserAccess = 604,
        InvalidSignature = 605,
        DateChanged = 606,
        RequiredPlayerInfo = 610,
        PlayerNotFound = 611,

        /// <summary>
        /// Refusals grouped by tens: friend lists in the 700s, NG words at 710, items and limits in
        /// the 720s, receipts at 730, time windows in the 740s.
        /// </summary>
        AlreadyFlagged = 700,
        AlreadyFriend = 701,
        AlreadyFriendRequest = 702,
        AlreadyNotFriend = 703,
        FullMyFriendList = 704,
        FullTargetFriendList = 705,
        ContainedNgword = 710,
        NotEnoughItem = 720,
        NotEnoughCheerPoint = 721,
        ConsumeLimit = 722,
        PurchaseLimit = 723,
        UpperLimit = 724,
        InvalidReceipt = 730,
        TimeOver = 740,
        Closed = 741,
        InPreparation = 742,

        PhysicalError = 1000,
        PhysicalError_RequestAborted = 1001,
        PhysicalError_ConnectionTimedOut = 1002,
        PhysicalError_RequestProcessingTimedOut = 1003,
        PhysicalError_RequestAbortedForced = 1004,
        PhysicalError_RequestProcessingSuccessButError = 1005,
        PhysicalError_UnexpectedError = 1006,
        PhysicalError_RequestIdDifferenceSmall = 1007,
        CanNotConnectNetwork = 1100,
        ClientParseError = 1101,
    }
}
