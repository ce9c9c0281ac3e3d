/*
 * Wraps the box API calls: receiving boxes by number, listing them, and listing their history.
 * Each method hands responseDel straight to SysRequest.Request, so callers get the raw status with
 * no local handling.
 */
using Comm.Api;

public static class SysRequestBox
{
    /// <summary>
    /// ボックス受取
    /// </summary>
    /// <param name="boxNoList_"></param>
    /// <param name="responseDel"></param>
    public static void Get(long[] boxNoList_, System.Action<enStatusCode> responseDel)
    {
        var request = new Comm.Core.Api.Box.Get.Request.Main();
        // The caller's array reference is assigned as is, not copied, to box_no_list.
        request.box_no_list = boxNoList_;

        SysRequest.Request(
                enApiType.BoxGet,
                responseDel,
                request
            );
    }

    /// <summary>
    /// ボックス一覧
    /// </summary>
    /// <param name="responseDel"></param>
    public static void List(System.Action<enStatusCode> responseDel)
    {
        // List and History pass null as the request body, so they send no parameters.
        SysRequest.Request(
                enApiType.BoxList,
                responseDel,
                null
            );
    }

    /// <summary>
    /// ボックスお知らせ履歴一覧
    /// </summary>
    /// <param name="responseDel"></param>
    public static void History(System.Action<enStatusCode> responseDel)
    {
        SysRequest.Request(
                enApiType.BoxHistory,
                responseDel,
                null
            );
    }
}
