/*
 * Sends one vote of cheer points for a character in an event to the CheerVote API, and reports the
 * status through responseDel unchanged.
 */
using Comm.Api;

public static class SysRequestCheer
{
    /// <summary>
    /// 応援ポイントを投票する
    /// </summary>
    /// <param name="eventId"></param>
    /// <param name="charaId"></param>
    /// <param name="cheerPoint"></param>
    /// <param name="responseDel"></param>
    public static void Vote(int eventId, int charaId, uint cheerPoint, System.Action<enStatusCode> responseDel)
    {
        var request = new Comm.Core.Api.Cheer.Vote.Request.Main();
        request.event_id = eventId;
        request.chara_id = charaId;
        // cheerPoint is unsigned, so a negative amount cannot be passed in.
        request.cheer_point = cheerPoint;

        SysRequest.Request(
                enApiType.CheerVote,
                responseDel,
                request
            );
    }
}
