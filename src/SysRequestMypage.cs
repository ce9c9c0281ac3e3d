using System;

/// <summary>
/// マイページ系通信のリクエストクラス
/// </summary>
public static class SysRequestMypage {
    /// <summary>
    /// マイページ取得通信API
    /// </summary>
    /// <param name="responseDel">返却先デリゲート.</param>
    public static void Mypage(Action<Comm.Api.enStatusCode> responseDel) {
        // This call sends no request body and only fetches the my-page data.
        SysRequest.Request(Comm.Api.enApiType.MypageMypage, responseDel, null);
    }
}
