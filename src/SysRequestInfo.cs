/*
 * Fetches several groups of info from the Info APIs; none of these methods opens a dialog. On
 * success some callbacks update AppUser state: Basic also records whether player info is required,
 * and Friend stores the list dates only for the full read. Each callback runs its updates before
 * handing the status to responseDel.
 */
using System;
using Comm.Api;

public static class SysRequestInfo
{
    /// <summary>
    /// 情報取得（インフォ）
    /// </summary>
    /// <param name="responseDel"></param>
    public static void Config(System.Action<enStatusCode> responseDel)
    {
        SysRequest.Request(
               enApiType.InfoConfig,
               (statusCode) => {
                   if (statusCode == enStatusCode.OK)
                   {
                       // OKの場合には再認証が通った場合のみだが
                       // 再認証した場合には各処理で必ずAuthenticationが呼ばれるためここには飛んでこない
                   }
                   // Config does no local work for any status; the status is only forwarded.
                   responseDel(statusCode);
               },
               null
           );
    }

    /// <summary>
    /// 情報取得（基本）
    /// </summary>
    /// <param name="responseDel"></param>
    public static void Basic(System.Action<enStatusCode> responseDel)
    {
        SysRequest.Request(
               enApiType.InfoBasic,
               (statusCode) => {
                   // Only OK and RequiredPlayerInfo change state; every other status leaves
                   // IsRequiredPlayerInfo as it was.
                   switch (statusCode)
                   {
                       case enStatusCode.OK:
                           MonoSingleton<AppUser>.Instance.IsRequiredPlayerInfo = false;
                           // RefreshStatus runs only on OK, after the flag is cleared.
                           MonoSingleton<AppUser>.Instance.RefreshStatus();
                           break;
                       case enStatusCode.RequiredPlayerInfo:
                           // This status sets the flag but skips RefreshStatus.
                           MonoSingleton<AppUser>.Instance.IsRequiredPlayerInfo = true;
                           break;
                   }
                   responseDel(statusCode);
               },
               null
       );
    }

    /// <summary>
    /// 情報取得(通知)
    /// </summary>
    /// <param name="responseDel"></param>
    public static void Low(System.Action<enStatusCode> responseDel)
    {
        SysRequest.Request(
               enApiType.InfoLow,
               (statusCode) => {
                   if (statusCode == enStatusCode.OK)
                   {
                       // プッシュ通知設定
                       MonoSingleton<AppUser>.Instance.LocalPush_lp();

                       // Purchasing is initialised only when SysMaster has a non-null, non-empty
                       // m_product array; with no products this step is skipped.
                       if (SysMaster.Instance.m_product != null && SysMaster.Instance.m_product.Length > 0)
                       {
                           // Called after LocalPush_lp and before responseDel.
                           MonoSingleton<InAppPurchaseManager>.Instance.InitializePurchasing();
                       }
                   }
                   responseDel(statusCode);
               },
               null
       );
    }

    /// <summary>
    /// 情報取得(イベント)
    /// </summary>
    /// <param name="responseDel"></param>
    public static void Event(System.Action<enStatusCode> responseDel)
    {
        SysRequest.Request(
               enApiType.InfoEvent,
               (statusCode) => {
                   if (statusCode == enStatusCode.OK)
                   {
                       // 成功時処理
                   }
                   // Like Config, Event only forwards the status.
                   responseDel(statusCode);
               },
               null
           );
    }

    /// <summary>
    /// 情報取得（フレンド）
    /// </summary>
    /// <param name="responseDel"></param>
    public static void Friend(bool isAll, System.Action<enStatusCode> responseDel)
    {
        var request = new Comm.Core.Api.Info.Friend.Request.Main();
        // isAll true sends all_flag 1; false sends 0.
        request.all_flag = (isAll ? 1 : 0);

        SysRequest.Request(
               enApiType.InfoFriend,
               (statusCode) => {
                   if (statusCode == enStatusCode.OK)
                   {
                       // Dates are stored only for the full read; a partial read that returns OK
                       // leaves DateFriendList and DateFriendAccept unchanged.
                       if (isAll)
                       {
                           var response = Comm.ApiCommManager.Instance.DataStoreReader.InfoFriend.body;
                           MonoSingleton<AppUser>.Instance.DateFriendList = response.friend_list_date;
                           MonoSingleton<AppUser>.Instance.DateFriendAccept = response.friend_accept_list_date;
                       }
                   }
                   // Called for every status, after the optional date update.
                   responseDel(statusCode);
               },
               request
           );
    }
}
