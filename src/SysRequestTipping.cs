using System;

/// <summary>
/// ティッピング系通信のリクエストクラス
/// </summary>
public static class SysRequestTipping {
    /// <summary>
    /// 差し入れ変更通信API
    /// </summary>
    /// <param name="eventId_">イベントID.</param>
    /// <param name="changeCardBit_">差し替え対象bit.</param>
    /// <param name="responseDel">返却先デリゲート.</param>
    public static void Change(int eventId_, int changeCardBit_, Action<Comm.Api.enStatusCode> responseDel) {
        // リクエスト情報生成
        Comm.Core.Api.Tipping.Change.Request.Main request = new Comm.Core.Api.Tipping.Change.Request.Main();
        // Each bit in change_card_bit marks one gift card to be swapped.
        request.event_id = eventId_;
        request.change_card_bit = changeCardBit_;

        // 通信リクエスト開始
        SysRequest.Request(Comm.Api.enApiType.TippingChange, responseDel, request);
    }

}
