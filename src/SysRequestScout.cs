using System;

/// <summary>
/// スカウト系通信のリクエストクラス
/// </summary>
public static class SysRequestScout {
    /// <summary>
    /// スカウトを回す通信API
    /// </summary>
    /// <param name="scoutId">スカウトID.</param>
    /// <param name="type">消費種別.</param>
    /// <param name="responseDel">返却先デリゲート.</param>
    public static void Play(int scoutId, int type, Action<Comm.Api.enStatusCode> responseDel) {
        // リクエスト情報生成
        Comm.Core.Api.Scout.Play.Request.Main request = new Comm.Core.Api.Scout.Play.Request.Main();
        // The type sets which currency or item is used for the scout.
        request.scout_id = scoutId;
        request.consume_type = type;

        // 通信リクエスト開始
        SysRequest.Request(Comm.Api.enApiType.ScoutPlay, responseDel, request);
    }

    /// <summary>
    /// スカウトガチャ交換通信API
    /// </summary>
    /// <param name="scoutId">スカウトID.</param>
    /// <param name="cardId">カードID.</param>
    /// <param name="itemId">アイテムID.</param>
    /// <param name="responseDel">返却先デリゲート.</param>
    public static void Change(int scoutId, int cardId, int itemId, Action<Comm.Api.enStatusCode> responseDel) {
        // リクエスト情報生成
        Comm.Core.Api.Scout.Change.Request.Main request = new Comm.Core.Api.Scout.Change.Request.Main();
        // The card and item to exchange are both tied to the scout id.
        request.scout_id = scoutId;
        request.card_id = cardId;
        request.item_id = itemId;

        // 通信リクエスト開始
        SysRequest.Request(Comm.Api.enApiType.ScoutChange, responseDel, request);
    }

    /// <summary>
    /// スカウトガチャ交換リスト取得通信API
    /// </summary>
    /// <param name="scoutId">スカウトID.</param>
    /// <param name="responseDel">返却先デリゲート.</param>
    public static void ChangeList(int scoutId, Action<Comm.Api.enStatusCode> responseDel) {
        // リクエスト情報生成
        Comm.Core.Api.Scout.Changelist.Request.Main request = new Comm.Core.Api.Scout.Changelist.Request.Main();
        // This call fetches the exchange list for one scout.
        request.scout_id = scoutId;

        // 通信リクエスト開始
        SysRequest.Request(Comm.Api.enApiType.ScoutChangelist, responseDel, request);
    }

    /// <summary>
    /// スカウト履歴通信API
    /// </summary>
    /// <param name="responseDel">返却先デリゲート.</param>
    public static void History(Action<Comm.Api.enStatusCode> responseDel) {
        // This call sends no request body.
        SysRequest.Request(Comm.Api.enApiType.ScoutHistory, responseDel, null);
    }

    /// <summary>
    /// スカウトガチャカメポン取得通信API
    /// </summary>
    /// <param name="eventId">イベントID.</param>
    /// <param name="kameponType">カメポン種別.</param>
    /// <param name="consumeType">消費種別.</param>
    /// <param name="responseDel">返却先デリゲート.</param>
    public static void Kamepon(int eventId, int kameponType, int consumeType, Action<Comm.Api.enStatusCode> responseDel) {
        // リクエスト情報生成
        Comm.Core.Api.Scout.Kamepon.Request.Main request = new Comm.Core.Api.Scout.Kamepon.Request.Main();
        // The event id, kamepon type and consume type are all sent unchanged.
        request.event_id = eventId;
        request.kamepon_type = kameponType;
        request.consume_type = consumeType;

        // 通信リクエスト開始
        SysRequest.Request(Comm.Api.enApiType.ScoutKamepon, responseDel, request);
    }
}
