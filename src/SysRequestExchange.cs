/*
 * Sends an exchange ID and a count to the ExchangeChange API and passes the status to responseDel
 * without local handling.
 */
using UnityEngine;
using Comm.Api;

public class SysRequestExchange : MonoBehaviour
{
    /// <summary>
    /// 交換リクエスト
    /// </summary>
    /// <param name="exchange_id"></param>
    /// <param name="count"></param>
    /// <param name="responseDel"></param>
    public static void Exchange(int exchange_id, int count, System.Action<enStatusCode> responseDel)
    {
        var request = new Comm.Core.Api.Exchange.Change.Request.Main();
        request.exchange_id = exchange_id;
        // count is sent as given; this method does not check it against zero or any limit.
        request.count = count;

        SysRequest.Request(
               enApiType.ExchangeChange,
               responseDel,
               request
           );
    }
}
