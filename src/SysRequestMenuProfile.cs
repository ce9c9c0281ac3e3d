/*
 * Sends single-field profile edits through the PlayerUpdate API. Each of the four methods builds a
 * fresh update request and sets exactly one of player_name, heroine_name, self_introduction or
 * birthday. It leaves the other three null before passing the request to SysRequest.Request with
 * the caller's delegate. UpdateBirthday builds the same request as SysRequestPlayer.Update.
 */
using System;

/// <summary>
/// Mypage画面のプロファイル系の通信のリクエストクラス
/// </summary>
public static class SysRequestMenuProfile 
{
    /// <summary>
    /// プレイヤー名の変更.
    /// </summary>
    /// <param name="userName">プレイヤー名</param>
    /// <param name="responseDel">返却先デリゲート.</param>
    public static void ProfileUserName( string userName, Action<Comm.Api.enStatusCode> responseDel) 
    {
        // 通信のためのRequestの取得
        Comm.Core.Api.Player.Update.Request.Main request = new Comm.Core.Api.Player.Update.Request.Main();
        // Every method here nulls all fields but its own, so changing two profile fields takes two
        // calls.
        request.player_name = userName;
        request.heroine_name = null;
        request.self_introduction = null;
        request.birthday = null;

        // 通信リクエスト開始
        SysRequest.Request( Comm.Api.enApiType.PlayerUpdate, responseDel, request );
    }
    
    /// <summary>
    /// プレイヤーの相棒名の変更.
    /// </summary>
    /// <param name="heroineName">相棒名</param>
    /// <param name="responseDel">返却先デリゲート.</param>
    public static void ProfileHeroineName( string heroineName, Action<Comm.Api.enStatusCode> responseDel) 
    {
        // 通信のためのRequestの取得
        Comm.Core.Api.Player.Update.Request.Main request = new Comm.Core.Api.Player.Update.Request.Main();
        // Only heroine_name carries a value here, taken straight from the argument.
        request.player_name = null;
        request.heroine_name = heroineName;
        request.self_introduction = null;
        request.birthday = null;

        // 通信リクエスト開始
        SysRequest.Request( Comm.Api.enApiType.PlayerUpdate, responseDel, request );
    }
    
    /// <summary>
    /// プレイヤーの自己紹介文の変更.
    /// </summary>
    /// <param name="comment">自己紹介文</param>
    /// <param name="responseDel">返却先デリゲート.</param>
    public static void ProfileCommentName( string comment, Action<Comm.Api.enStatusCode> responseDel) 
    {
        // 通信のためのRequestの取得
        Comm.Core.Api.Player.Update.Request.Main request = new Comm.Core.Api.Player.Update.Request.Main();
        request.player_name = null;
        request.heroine_name = null;
        // The comment text travels in self_introduction, and the three name and date fields stay
        // null.
        request.self_introduction = comment;
        request.birthday = null;

        // 通信リクエスト開始
        SysRequest.Request( Comm.Api.enApiType.PlayerUpdate, responseDel, request );
    }

    /// <summary>
    /// 誕生日の変更
    /// </summary>
    /// <param name="birthday">誕生日</param>
    /// <param name="responseDel">返却先デリゲート.</param>
    public static void UpdateBirthday( string birthday, Action<Comm.Api.enStatusCode> responseDel)
    {
        // 通信のためのRequestの取得
        Comm.Core.Api.Player.Update.Request.Main request = new Comm.Core.Api.Player.Update.Request.Main();
        request.player_name = null;
        request.heroine_name = null;
        request.self_introduction = null;
        // The birthday string is sent in whatever format the caller built it; nothing here parses
        // or checks it.
        request.birthday = birthday;

        // 通信リクエスト開始
        SysRequest.Request(Comm.Api.enApiType.PlayerUpdate, responseDel, request);
    }

}
