using System;

/// <summary>
/// タイトル系通信のリクエストクラス
/// </summary>
public static class SysRequestTitle {
    /// <summary>
    /// 装備変更通信API
    /// </summary>
    /// <param name="titleId_">称号ID.</param>
    /// <param name="titleId2_">2つ目の称号ID.</param>
    /// <param name="responseDel">返却先デリゲート.</param>
    public static void Equipment(int titleId_, Nullable<int> titleId2_, Action<Comm.Api.enStatusCode> responseDel) {
        // リクエスト情報生成
        Comm.Core.Api.Title.Equipment.Request.Main request = new Comm.Core.Api.Title.Equipment.Request.Main();
        // The second title is nullable, so only one title can be equipped.
        request.title_id = titleId_;
        request.title_id2 = titleId2_;

        // 通信リクエスト開始
        SysRequest.Request(Comm.Api.enApiType.TitleEquipment, responseDel, request);
    }

    /// <summary>
    /// 称号報酬受け取り通信API
    /// </summary>
    /// <param name="titleId_">称号ID.</param>
    /// <param name="responseDel">返却先デリゲート.</param>
    public static void Reward(int titleId_, Action<Comm.Api.enStatusCode> responseDel) {
        // リクエスト情報生成
        Comm.Core.Api.Title.Reward.Request.Main request = new Comm.Core.Api.Title.Reward.Request.Main();
        // Only the title id is sent.
        request.title_id = titleId_;

        // 通信リクエスト開始
        SysRequest.Request(Comm.Api.enApiType.TitleReward, responseDel, request);
    }
}
