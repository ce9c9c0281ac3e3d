/*
 * Sends a card number and a favorite flag to the CardLock API; the status goes straight to
 * responseDel.
 */
using Comm.Api;

public static class SysRequestCardLock
{
    /// <summary>
    /// お気に入りロックを切り替える
    /// </summary>
    /// <param name="card_no"></param>
    /// <param name="favorite_flag"></param>
    /// <param name="responseDel"></param>
    public static void Lock(long card_no, int favorite_flag, System.Action<enStatusCode> responseDel)
    {
        var request = new Comm.Core.Api.Card.Lock.Request.Main();
        request.card_no = card_no;
        // favorite_flag is passed through unchanged; its value is not checked here.
        request.favorite_flag = favorite_flag;

        SysRequest.Request(
                enApiType.CardLock,
                responseDel,
                request
            );
    }
}
