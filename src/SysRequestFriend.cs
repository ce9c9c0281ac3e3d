/*
 * Wraps the friend APIs for reading lists, handling friend requests, deleting friends, searching
 * and sending likes. Two dates held on AppUser, DateFriendList and DateFriendAccept, are sent by
 * the list reads and refreshed from successful responses by the writing calls, so a read sends
 * whatever date the latest successful write left. Callbacks get only a status and read the
 * response body from the shared DataStoreReader. The All variants build their targets from lists
 * already held there. Each callback written here calls the caller's delegate after any state
 * update.
 */
using Comm.Api;
using Comm.Core.Api.GenericObjects.Others.FriendList;

public static class SysRequestFriend
{
    /// <summary>
    /// フレンド申請一覧取得
    /// </summary>
    /// <param name="responseDel"></param>
    public static void Acceptlistread(System.Action<enStatusCode> responseDel)
    {
        var request = new Comm.Core.Api.Friend.Acceptlistread.Request.Main();
        // Sends the stored accept-list date; Agree, AgreeAll, Deny, DenyAll and
        // SysRequestInfo.Friend with isAll true refresh it.
        request.friend_accept_list_date = MonoSingleton<AppUser>.Instance.DateFriendAccept;

        SysRequest.Request(
               enApiType.FriendAcceptlistread,
               responseDel,
               request
           );
    }

    /// <summary>
    /// フレンド承認
    /// </summary>
    /// <param name="playerId"></param>
    /// <param name="responseDel"></param>
    public static void Agree(uint playerId, System.Action<enStatusCode> responseDel)
    {
        var request = new Comm.Core.Api.Friend.Agree.Request.Main();
        // A single player ID is wrapped in a one-element array, the same field that AgreeAll fills
        // with many IDs.
        request.target_player_id_list = new uint[] { playerId };

        SysRequest.Request(
               enApiType.FriendAgree,
               (statusCode) => {
                   // Dates are only taken on OK; on any other status the stored dates stay as they
                   // were.
                   if (statusCode == enStatusCode.OK)
                   {
                       // The callback gets only a status, so the parsed FriendAgree body is read
                       // from the shared data store.
                       var response = Comm.ApiCommManager.Instance.DataStoreReader.FriendAgree.body;
                       MonoSingleton<AppUser>.Instance.DateFriendList = response.friend_list_date;
                       // Both dates are replaced from this response; Deny and Delete each replace
                       // only one.
                       MonoSingleton<AppUser>.Instance.DateFriendAccept = response.friend_accept_list_date;
                   }

                   // Reached for every status, after any date update, so callers handling OK see
                   // the new dates.
                   responseDel(statusCode);
               },
               request
           );
    }

    /// <summary>
    /// フレンド申請を受けた一覧の全てを承認する
    /// </summary>
    /// <param name="responseDel"></param>
    public static void AgreeAll(System.Action<enStatusCode> responseDel)
    {
        var request = new Comm.Core.Api.Friend.Agree.Request.Main();
        // request_list
        var friendAcceptList = Comm.ApiCommManager.Instance.DataStoreReader.friendBundleData.friendAcceptList;
        // The targets come from the accept list already in the data store, so AgreeAll approves
        // whatever that list held when it was last loaded. An empty list sends an empty ID array.
        var targetCount = friendAcceptList.Length;
        request.target_player_id_list = new uint[targetCount];
        for (var i = 0; i < targetCount; i++)
        {
            // Example: an accept list with player IDs 101 and 205 yields target_player_id_list
            // {101, 205}, in the same order.
            request.target_player_id_list[i] = friendAcceptList[i].player_id;
        }

        SysRequest.Request(
               enApiType.FriendAgree,
               (statusCode) => {
                   if (statusCode == enStatusCode.OK)
                   {
                       var response = Comm.ApiCommManager.Instance.DataStoreReader.FriendAgree.body;
                       MonoSingleton<AppUser>.Instance.DateFriendList = response.friend_list_date;
                       // Same date handling as Agree, since the same FriendAgree response is read.
                       MonoSingleton<AppUser>.Instance.DateFriendAccept = response.friend_accept_list_date;
                   }

                   responseDel(statusCode);
               },
               request
           );
    }

    /// <summary>
    /// フレンド申請キャンセル
    /// </summary>
    /// <param name="playerId"></param>
    /// <param name="responseDel"></param>
    public static void Cancel(uint playerId, System.Action<enStatusCode> responseDel)
    {
        var request = new Comm.Core.Api.Friend.Cancel.Request.Main();
        // Cancel updates no dates; its status goes straight to responseDel.
        request.target_player_id_list = new uint[] { playerId };

        SysRequest.Request(
               enApiType.FriendCancel,
               responseDel,
               request
           );
    }

    /// <summary>
    /// フレンド申請を送った一覧の全てをキャンセルする
    /// </summary>
    /// <param name="responseDel"></param>
    public static void CancelAll(System.Action<enStatusCode> responseDel)
    {
        var request = new Comm.Core.Api.Friend.Cancel.Request.Main();
        // request_list
        var friendRequestList = Comm.ApiCommManager.Instance.DataStoreReader.friendBundleData.friendRequestList;
        // The targets come from friendRequestList in the data store, not from friendAcceptList as
        // in AgreeAll and DenyAll.
        var targetCount = friendRequestList.Length;
        request.target_player_id_list = new uint[targetCount];
        for (var i = 0; i < targetCount; i++)
        {
            request.target_player_id_list[i] = friendRequestList[i].player_id;
        }

        // No callback wraps responseDel here, so cancelling leaves both stored dates untouched.
        SysRequest.Request(
               enApiType.FriendCancel,
               responseDel,
               request
           );
    }

    /// <summary>
    /// フレンド削除
    /// </summary>
    /// <param name="playerId"></param>
    /// <param name="responseDel"></param>
    public static void Delete(uint playerId, System.Action<enStatusCode> responseDel)
    {
        var request = new Comm.Core.Api.Friend.Delete.Request.Main();
        // Delete takes a single target_player_id, not a list like Agree, Deny and Cancel.
        request.target_player_id = playerId;

        SysRequest.Request(
               enApiType.FriendDelete,
               (statusCode) => {
                   if (statusCode == enStatusCode.OK)
                   {
                       var response = Comm.ApiCommManager.Instance.DataStoreReader.FriendDelete.body;
                       // Only the friend-list date is refreshed; the accept-list date is not
                       // touched.
                       MonoSingleton<AppUser>.Instance.DateFriendList = response.friend_list_date;
                   }

                   responseDel(statusCode);
               },
               request
           );
    }

    /// <summary>
    /// フレンド申請を拒否する
    /// </summary>
    /// <param name="playerId"></param>
    /// <param name="responseDel"></param>
    public static void Deny(uint playerId, System.Action<enStatusCode> responseDel)
    {
        var request = new Comm.Core.Api.Friend.Deny.Request.Main();
        request.target_player_id_list = new uint[] { playerId };

        SysRequest.Request(
               enApiType.FriendDeny,
               (statusCode) => {
                   if (statusCode == enStatusCode.OK)
                   {
                       var response = Comm.ApiCommManager.Instance.DataStoreReader.FriendDeny.body;
                       // Denying refreshes only the accept-list date and leaves DateFriendList as
                       // it was.
                       MonoSingleton<AppUser>.Instance.DateFriendAccept = response.friend_accept_list_date;
                   }

                   responseDel(statusCode);
               },
               request
           );
    }

    /// <summary>
    /// フレンド申請を受けた一覧の全てを拒否する
    /// </summary>
    /// <param name="responseDel"></param>
    public static void DenyAll(System.Action<enStatusCode> responseDel)
    {
        var request = new Comm.Core.Api.Friend.Deny.Request.Main();
        // request_list
        var friendAcceptList = Comm.ApiCommManager.Instance.DataStoreReader.friendBundleData.friendAcceptList;
        // Built from friendAcceptList the same way as in AgreeAll; zero entries give an empty
        // array.
        var targetCount = friendAcceptList.Length;
        request.target_player_id_list = new uint[targetCount];
        for (var i = 0; i < targetCount; i++)
        {
            request.target_player_id_list[i] = friendAcceptList[i].player_id;
        }

        SysRequest.Request(
               enApiType.FriendDeny,
               (statusCode) => {
                   if (statusCode == enStatusCode.OK)
                   {
                       var response = Comm.ApiCommManager.Instance.DataStoreReader.FriendDeny.body;
                       // Same single-date update as Deny.
                       MonoSingleton<AppUser>.Instance.DateFriendAccept = response.friend_accept_list_date;
                   }

                   responseDel(statusCode);
               },
               request
           );
    }

    /// <summary>
    /// 「いいね！」を送信
    /// </summary>
    /// <param name="playerIds"></param>
    /// <param name="responseDel"></param>
    public static void Good(System.Collections.Generic.List<uint> playerIds, System.Action<enStatusCode, int?, bool> responseDel)
    {
        // request_list
        var listCount = playerIds.Count;
        // The loop copies the list into a new array of the same length, so the request does not
        // share the caller's list. An empty list sends an empty array.
        var targetCount = listCount;
        var playerIdList = new uint[targetCount];
        for (var i = 0; i < listCount; i++)
        {
            playerIdList[i] = playerIds[i];
        }

        // request
        good(playerIdList, responseDel);
    }
    public static void Good(uint playerId, System.Action<enStatusCode, int?, bool> responseDel)
    {
        // A single ID becomes a one-element array, so both overloads share good.
        good(new uint[] { playerId }, responseDel);
    }
    static void good(uint[] playerIds, System.Action<enStatusCode, int?, bool> responseDel)
    {
        var request = new Comm.Core.Api.Friend.Good.Request.Main();
        request.target_player_id_list = playerIds;

        SysRequest.Request(
               enApiType.FriendGood,
               (statusCode) => {
                   // lastFlowerPoint stays null unless the call succeeds and item_event_info is a
                   // non-empty array; removeFlag stays false unless the status is OK.
                   int? lastFlowerPoint = null;
                   var removeFlag = false;
                   if (statusCode == enStatusCode.OK)
                   {
                       var response = Comm.ApiCommManager.Instance.DataStoreReader.FriendGood.body;
                       var infoFlower = response.friend_flower;
                       MonoSingleton<AppUser>.Instance.DateFriendList = response.friend_list_date;
                       // Any non-zero remove_flag counts as true.
                       removeFlag = (response.remove_flag != 0);

                       var infoFlowerType = infoFlower.item_event_info;
                       if (infoFlowerType != null)
                       {
                           var infoFlowerTypeLength = infoFlowerType.Length;
                           // A non-empty info array sets the total to 0 first, so the caller can
                           // tell a missing or empty array (null) from one with no matching
                           // entries (0).
                           if (infoFlowerTypeLength > 0)
                           {
                               lastFlowerPoint = 0;
                           }
                           for (var i = 0; i < infoFlowerTypeLength; i++)
                           {
                               var infoFlowerTypeObj = infoFlowerType[i];
                               // Only entries with type 3 add their num; all others are skipped.
                               // Example: types {3, 1, 3} with nums {5, 2, 4} give 5 + 4 = 9.
                               if (infoFlowerTypeObj.type == 3)
                               {
                                   var lastFlowerPointCurr = lastFlowerPoint;
                                   // Adding to the nullable total works because it was set to 0
                                   // above; a null total would stay null.
                                   lastFlowerPoint = lastFlowerPointCurr + infoFlowerTypeObj.num;
                               }
                           }
                       }
                   }

                   // The delegate gets the status, the summed total or null, and the remove flag,
                   // in that order.
                   responseDel(statusCode, lastFlowerPoint, removeFlag);
               },
               request
           );
    }

    /// <summary>
    /// フレンドリスト取得
    /// </summary>
    /// <param name="responseDel"></param>
    public static void Listread(System.Action<enStatusCode> responseDel)
    {
        var request = new Comm.Core.Api.Friend.Listread.Request.Main();
        // Sends the stored friend-list date, which Agree, Delete, Good, Request and
        // SysRequestInfo.Friend with isAll true refresh.
        request.friend_list_date = MonoSingleton<AppUser>.Instance.DateFriendList;

        SysRequest.Request(
               enApiType.FriendListread,
               responseDel,
               request
           );
    }

    /// <summary>
    /// フレンド申請
    /// </summary>
    public static void Request(uint playerId, System.Action<enStatusCode> responseDel)
    {
        var request = new Comm.Core.Api.Friend.Request.Request.Main();
        request.target_player_id = playerId;

        SysRequest.Request(
               enApiType.FriendRequest,
               (statusCode) => {
                   if (statusCode == enStatusCode.OK)
                   {
                       var response = Comm.ApiCommManager.Instance.DataStoreReader.FriendRequest.body;
                       // Unlike the other handlers, this one ignores a null friend_list_date, so
                       // the stored date is kept.
                       if (response.friend_list_date != null)
                       {
                           MonoSingleton<AppUser>.Instance.DateFriendList = response.friend_list_date;
                       }
                   }

                   responseDel(statusCode);
               },
               request
           );
    }

    /// <summary>
    /// フレンド検索
    /// </summary>
    /// <param name="publicId"></param>
    /// <param name="responseDel"></param>
    public static void Search(uint publicId, System.Action<enStatusCode> responseDel)
    {
        // Search only forwards to search, which builds the request.
        search(publicId, responseDel);
    }
    static void search(uint publicId, System.Action<enStatusCode> responseDel)
    {
        var request = new Comm.Core.Api.Friend.Search.Request.Main();
        // publicId is sent as public_id, and the result goes to responseDel with no local
        // handling.
        request.public_id = publicId;

        SysRequest.Request(
               enApiType.FriendSearch,
               responseDel,
               request
           );
    }
}
