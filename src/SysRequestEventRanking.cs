/*
 * Requests one page of an event's ranking from MypageEventranking. pageNo_ is unsigned and is
 * passed through as page_no.
 */
using Comm.Api;

public static class SysRequestEventRanking
{
    public static void EventRanking(int eventId_, uint pageNo_, System.Action<enStatusCode> responseDel)
    {
        var request = new Comm.Core.Api.Mypage.Eventranking.Request.Main();
        request.event_id = eventId_;
        request.page_no = pageNo_;

        SysRequest.Request(
                enApiType.MypageEventranking,
                responseDel,
                request
            );
    }
}
