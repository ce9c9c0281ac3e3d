/*
 * Builds the requests for the performance flow: support, start and retire. Each is passed to
 * SysRequest.Request with its API type and the caller's delegate. Start copies every argument it
 * receives into the request, including the friend support fields and the link special list.
 */
using System;

/// <summary>
/// ライブ系通信のリクエストクラス
/// </summary>
public static class SysRequestPerformance {
    /// <summary>
    /// ライブ成功率操作通信API
    /// </summary>
    /// <param name="responseDel">返却先デリゲート.</param>
    public static void Support(Action<Comm.Api.enStatusCode> responseDel) {
        // No request body is sent, and this is the same API type that SysRequestOuting.Support
        // uses.
        SysRequest.Request(Comm.Api.enApiType.PerformanceSupport, responseDel, null);
    }

    /// <summary>
    /// ライブ開始通信API
    /// </summary>
    /// <param name="programId">プログラムID.</param>
    /// <param name="performanceId">ライブID.</param>
    /// <param name="useSp">消費Sp.</param>
    /// <param name="satisfyPoint">満足度ポイント.</param>
    /// <param name="usedDeckNo">デッキ番号</param>
    /// <param name="uDeckPerformance">ユーザーのデッキ.</param>
    /// <param name="supportFriendId">フレンドID.</param>
    /// <param name="supportFriendCardId">フレンドカードID.</param>
    /// <param name="linkSpecialList">発動特技情報.</param>
    /// <param name="responseDel">返却先デリゲート.</param>
    public static void Start(int programId, int performanceId, int useSp, long satisfyPoint, int usedDeckNo, Comm.Core.Api.GenericObjects.User.UDeckPerformance.UDeckPerformanceObject[] uDeckPerformance, uint? supportFriendId, int supportFriendCardId, Nullable<long>[] linkSpecialList, Action<Comm.Api.enStatusCode> responseDel) {
        // リクエスト情報生成
        Comm.Core.Api.Performance.Start.Request.Main request = new Comm.Core.Api.Performance.Start.Request.Main();
        request.program_id = programId;
        request.performance_id = performanceId;
        request.use_sp = useSp;
        request.satisfy_point = satisfyPoint;
        request.used_deck_no = usedDeckNo;
        // The deck array reference is stored in the request, not copied.
        request.u_deck_performance = uDeckPerformance;
        // supportFriendId is nullable and is sent as given, so a null support friend id reaches
        // the request unchanged.
        request.support_friend_id = supportFriendId;
        request.card_id = supportFriendCardId;
        // The link special entries are nullable longs and go out unchanged.
        request.link_special_list = linkSpecialList;

        // 通信リクエスト開始
        SysRequest.Request(Comm.Api.enApiType.PerformanceStart, responseDel, request);
    }

    /// <summary>
    /// ライブ撤退通信API
    /// </summary>
    /// <param name="programId">プログラムID.</param>
    /// <param name="performanceId">ライブID.</param>
    /// <param name="responseDel">返却先デリゲート.</param>
    public static void Retire(int programId, int performanceId, Action<Comm.Api.enStatusCode> responseDel) {
        // リクエスト情報生成
        Comm.Core.Api.Performance.Retire.Request.Main request = new Comm.Core.Api.Performance.Retire.Request.Main();
        // Retire needs only the program id and the performance id.
        request.program_id = programId;
        request.performance_id = performanceId;

        // 通信リクエスト開始
        SysRequest.Request(Comm.Api.enApiType.PerformanceRetire, responseDel, request);
    }

}
