/*
 * Sends the card capacity expansion request and the purchase permission request through
 * SysRequest.Request.
 */
using System;

/// <summary>
/// 購入系通信のリクエストクラス
/// </summary>
public class SysRequestShop {

    /// <summary>
    /// 保存カード枚数増設通信API
    /// </summary>
    /// <param name="responseDel">返却先デリゲート.</param>
    public static void Cardmax(int open_card_max_count, Action<Comm.Api.enStatusCode> responseDel) {
        // リクエスト情報生成
        Comm.Core.Api.Shop.Cardmax.Request.Main request = new Comm.Core.Api.Shop.Cardmax.Request.Main();
        // The requested capacity count is forwarded unchanged.
        request.open_card_max_count = open_card_max_count;

        // 通信リクエスト開始
        SysRequest.Request(Comm.Api.enApiType.ShopCardmax, responseDel, request);
    }

    /// <summary>
    /// 購入許可情報取得通信API
    /// </summary>
    /// <param name="responseDel">返却先デリゲート.</param>
    public static void Support(Action<Comm.Api.enStatusCode> responseDel) {
        // No body is sent; the API type alone selects the call.
        SysRequest.Request(Comm.Api.enApiType.ShopSupport, responseDel, null);
    }
}
