/*
 * Sends the IDs of card album entries to mark as viewed to the CardalbumRead API, and reports the
 * status through responseDel without any local handling.
 */
using System.Collections.Generic;
using Comm.Api;
using Comm.Core.Api.Cardalbum.Read;
using Request = Comm.Core.Api.Cardalbum.Read.Request;

/// <summary>
/// カードアルバムAPI
/// </summary>
public class SysRequestCardAlbum
{
    /// <summary>
    /// カードアルバム既読化
    /// </summary>
    /// <param name="CardFirstTimeViewId">初見フラグを立てるカードアルバムのID</param>
    /// <param name="responseDel">コールバック</param>
    public static void CardAlbumRead(List<int> CardFirstTimeViewId,System.Action<enStatusCode> responseDel)
    {
        var request = new Request.Main();
        // ToArray copies the list at call time, so later changes to the caller's list do not reach
        // this request.
        request.card_album_id_list = CardFirstTimeViewId.ToArray();

        SysRequest.Request(
                enApiType.CardalbumRead,
                responseDel,
                request
            );
    }
}
