/*
 * Builds the requests for the outing flow: support, start, retire and spot selection. Each is
 * passed with its API type and the caller's delegate to SysRequest.Request. Support sends no body
 * and uses the PerformanceSupport type, which is the same call SysRequestPerformance.Support
 * makes.
 */
using System;

/// <summary>
/// おでかけ系通信のリクエストクラス
/// </summary>
public static class SysRequestOuting {

    /// <summary>
    /// おでかけ成功率操作通信API
    /// </summary>
    /// <param name="responseDel">返却先デリゲート.</param>
    public static void Support(Action<Comm.Api.enStatusCode> responseDel) {
        // The request body is null, so the API type alone selects the call.
        SysRequest.Request(Comm.Api.enApiType.PerformanceSupport, responseDel, null);
    }

    /// <summary>
    /// おでかけ開始通信API
    /// </summary>
    /// <param name="programId">プログラムID.</param>
    /// <param name="outing_id">おでかけID.</param>
    /// <param name="spot_id">スポットID.</param>
    /// <param name="useSp">消費Sp.</param>
    /// <param name="satisfyPoint">満足度ポイント.</param>
    /// <param name="usedDeckNo">デッキ番号</param>
    /// <param name="uDeckPerformance">ユーザーのデッキ.</param>
    /// <param name="supportFriendId">フレンドID.</param>
    /// <param name="supportFriendCardId">フレンドカードID.</param>
    /// <param name="linkSpecialList">発動特技情報.</param>
    /// <param name="responseDel">返却先デリゲート.</param>
    public static void Start(int programId, int outing_id, int spot_id, int useSp, long satisfyPoint, int usedDeckNo, Comm.Core.Api.GenericObjects.User.UDeckPerformance.UDeckPerformanceObject[] uDeckPerformance, uint supportFriendId, int supportFriendCardId, Nullable<long>[] linkSpecialList, Action<Comm.Api.enStatusCode> responseDel) {
        // リクエスト情報生成
        Comm.Core.Api.Outing.Start.Request.Main request = new Comm.Core.Api.Outing.Start.Request.Main();
        // Start carries both outing_id and spot_id next to the program id.
        request.program_id = programId;
        request.outing_id = outing_id;
        request.spot_id = spot_id;
        request.use_sp = useSp;
        request.satisfy_point = satisfyPoint;
        request.used_deck_no = usedDeckNo;
        // The deck array is stored by reference, not copied.
        request.u_deck_performance = uDeckPerformance;
        // supportFriendId is a plain uint here, while the performance start accepts a nullable
        // one.
        request.support_friend_id = supportFriendId;
        request.card_id = supportFriendCardId;

        // 通信リクエスト開始
        SysRequest.Request(Comm.Api.enApiType.OutingStart, responseDel, request);
    }

    /// <summary>
    /// おでかけ撤退通信API
    /// </summary>
    /// <param name="programId">プログラムID.</param>
    /// <param name="outing_id">おでかけID.</param>
    /// <param name="spot_id">スポットID.</param>
    /// <param name="responseDel">返却先デリゲート.</param>
    public static void Retire(int programId, int outing_id, int spot_id, Action<Comm.Api.enStatusCode> responseDel) {
        // リクエスト情報生成
        Comm.Core.Api.Outing.Retire.Request.Main request = new Comm.Core.Api.Outing.Retire.Request.Main();
        // Retire identifies the outing by the same program, outing and spot ids that Start sends.
        request.program_id = programId;
        request.outing_id = outing_id;
        request.spot_id = spot_id;

        // 通信リクエスト開始
        SysRequest.Request(Comm.Api.enApiType.OutingRetire, responseDel, request);
    }

    /// <summary>
    /// スポット選択通信API
    /// </summary>
    /// <param name="event_id">イベントID.</param>
    /// <param name="spot_id">スポットID.</param>
    /// <param name="responseDel">返却先デリゲート.</param>
    public static void Open(int event_id, int spot_id, Action<Comm.Api.enStatusCode> responseDel) {
        // リクエスト情報生成
        Comm.Core.Api.Outing.Open.Request.Main request = new Comm.Core.Api.Outing.Open.Request.Main();
        // Open is keyed by event id and spot id, with no program id.
        request.event_id = event_id;
        request.spot_id = spot_id;

        // 通信リクエスト開始
        SysRequest.Request(Comm.Api.enApiType.OutingOpen, responseDel, request);
    }

}
