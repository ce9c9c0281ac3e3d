/*
 * Sends an event ID to the MypageEventcheer API and passes the resulting status to responseDel
 * unchanged.
 */
using Comm.Api;

public static class SysRequestEventCheer
{
    public static void EventCheer(int eventId_, System.Action<enStatusCode> responseDel)
    {
        var request = new Comm.Core.Api.Mypage.Eventcheer.Request.Main();
        request.event_id = eventId_;

        SysRequest.Request(
                enApiType.MypageEventcheer,
                responseDel,
                request
            );
    }
}
