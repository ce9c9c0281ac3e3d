/*
 * Sends the auto card lock setting through the OptionUpdate API, and the caller's delegate
 * receives the status code.
 */
using System;

/// <summary>
/// オプション系通信のリクエストクラス
/// </summary>
public static class SysRequestOption {
    /// <summary>
    /// オプション更新通信API
    /// </summary>
    /// <param name="responseDel">返却先デリゲート.</param>
    public static void Update(int auto_card_lock_bit, Action<Comm.Api.enStatusCode> responseDel) {
        // リクエスト情報生成
        Comm.Core.Api.Option.Update.Request.Main request = new Comm.Core.Api.Option.Update.Request.Main();
        // The bit value is passed through unchanged.
        request.auto_card_lock_bit = auto_card_lock_bit;

        // 通信リクエスト開始
        SysRequest.Request(Comm.Api.enApiType.OptionUpdate, responseDel, request);
    }

}
