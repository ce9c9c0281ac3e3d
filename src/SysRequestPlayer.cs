/*
 * Registers a new player with a player name and a heroine name, and updates the birthday through
 * the PlayerUpdate API. Both calls go to SysRequest.Request with the caller's delegate.
 */
using System;

/// <summary>
/// プレイヤー系通信のリクエストクラス
/// </summary>
public static class SysRequestPlayer {
    /// <summary>
    /// プレイヤー登録通信API
    /// </summary>
    /// <param name="playerName">プレイヤー名.</param>
    /// <param name="heroineName">相棒名.</param>
    /// <param name="responseDel">返却先デリゲート.</param>
    public static void Register(string playerName, string heroineName, Action<Comm.Api.enStatusCode> responseDel) {
        // リクエスト情報生成
        Comm.Core.Api.Player.Register.Request.Main request = new Comm.Core.Api.Player.Register.Request.Main();
        // Both names are sent as given, with no length or empty check here.
        request.player_name = playerName;
        request.heroine_name = heroineName;

        // 通信リクエスト開始
		SysRequest.Request(Comm.Api.enApiType.PlayerRegister, responseDel, request);
    }

    /// <summary>
    /// プレイヤー情報更新通信API
    /// </summary>
    /// <param name="birthday">誕生日.</param>
    /// <param name="responseDel">返却先デリゲート.</param>
    public static void Update(string birthday, Action<Comm.Api.enStatusCode> responseDel) {
        // リクエスト情報生成
        Comm.Core.Api.Player.Update.Request.Main request = new Comm.Core.Api.Player.Update.Request.Main();
        // Builds the same request as SysRequestMenuProfile.UpdateBirthday: only birthday is set,
        // and the other three fields are null.
        request.player_name = null;
        request.heroine_name = null;
        request.self_introduction = null;
        request.birthday = birthday;
        // 通信リクエスト開始
        SysRequest.Request(Comm.Api.enApiType.PlayerUpdate, responseDel, request);
    }
}
