/*
 * Sends the IDs of illustration album entries to mark as viewed to IllustalbumRead, and passes the
 * status straight to responseDel, in the same way as SysRequestCardAlbum.
 */
using System.Collections.Generic;
using Comm.Api;
using Comm.Core.Api.Illustalbum.Read;
using Request = Comm.Core.Api.Illustalbum.Read.Request;

/// <summary>
/// イラストアルバムAPI
/// </summary>
public class SysRequestIllustAlbum
{
    /// <summary>
    /// イラストアルバム既読化
    /// </summary>
    /// <param name="illustFirstTimeViewId">初見フラグを立てるイラストアルバムのID</param>
    /// <param name="responseDel">コールバック</param>
    public static void IllustAlbumRead(List<int> illustFirstTimeViewId, System.Action<enStatusCode> responseDel)
    {
        var request = new Request.Main();
        // ToArray copies the list, so the request keeps the IDs as they were at this call.
        request.illust_album_id_list = illustFirstTimeViewId.ToArray();

        SysRequest.Request(
                enApiType.IllustalbumRead,
                responseDel,
                request
            );
    }
}
