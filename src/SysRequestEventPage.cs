/*
 * Fetches the event my-page data for one event ID from the MypageEventmypage API and reports the
 * status through responseDel. The class derives from MonoBehaviour, but its one method is static.
 */
using UnityEngine;
using Comm.Api;

public class SysRequestEventPage : MonoBehaviour
{
    /// <summary>
    /// イベントマイページリクエスト
    /// </summary>
    /// <param name="eventId_"></param>
    /// <param name="responseDel"></param>
    public static void Event(int eventId_, System.Action<enStatusCode> responseDel)
    {
        var request = new Comm.Core.Api.Mypage.Eventmypage.Request.Main();
        request.event_id = eventId_;

        SysRequest.Request(
                enApiType.MypageEventmypage,
                responseDel,
                request
            );
    }
}
