/*
 * Requests story data from the server: the main scenario, cross-festival backstage, camp
 * backstage, backstage, the event story, and the event story play flag. Each method fills one
 * request with one or two ids. It hands that request, with its own API type and the caller's
 * delegate, to SysRequest.Request, which reports a status code back. Event and Eventopen send the
 * same pair of fields and differ only in API type.
 */
using System;

/// <summary>
/// ストーリー系通信のリクエストクラス
/// </summary>
public static class SysRequestStory {
    /// <summary>
    /// シナリオ情報取得通信API
    /// </summary>
    /// <param name="actId">幕ID.</param>
    /// <param name="episodeId">エピソードID.</param>
    /// <param name="responseDel">返却先デリゲート.</param>
    public static void Main(int actId, int episodeId, Action<Comm.Api.enStatusCode> responseDel) {
        // リクエスト情報生成
        Comm.Core.Api.Story.Main.Request.Main request = new Comm.Core.Api.Story.Main.Request.Main();
        // A main story is addressed by two ids, the act id and the episode id within that act.
        request.act_id = actId;
        request.episode_id = episodeId;

        // 通信リクエスト開始
        SysRequest.Request(Comm.Api.enApiType.StoryMain, responseDel, request);
    }

    /// <summary>
    /// 対抗文化祭裏ストーリー取得通信API
    /// </summary>
    /// <param name="crossBackstageId">対抗文化祭裏ストーリーID.</param>
    /// <param name="responseDel">返却先デリゲート.</param>
    public static void Crossbackstage(int crossBackstageId, Action<Comm.Api.enStatusCode> responseDel) {
        // リクエスト情報生成
        Comm.Core.Api.Story.Crossbackstage.Request.Main request = new Comm.Core.Api.Story.Crossbackstage.Request.Main();
        // Cross-festival backstage stories are looked up by a single id, with no episode id.
        request.cross_backstage_id = crossBackstageId;

        // 通信リクエスト開始
        SysRequest.Request(Comm.Api.enApiType.StoryCrossbackstage, responseDel, request);
    }

    /// <summary>
    /// キャンプイベント裏ストーリー取得通信API
    /// </summary>
    /// <param name="campBackstageId">キャンプイベント裏ストーリーID.</param>
    /// <param name="responseDel">返却先デリゲート.</param>
    public static void Campbackstage(int campBackstageId, Action<Comm.Api.enStatusCode> responseDel) {
        // リクエスト情報生成
        Comm.Core.Api.Story.Campbackstage.Request.Main request = new Comm.Core.Api.Story.Campbackstage.Request.Main();
        // Camp backstage also sends a single id only.
        request.camp_backstage_id = campBackstageId;

        // 通信リクエスト開始
        SysRequest.Request(Comm.Api.enApiType.StoryCampbackstage, responseDel, request);
    }

    /// <summary>
    /// バックステージストーリー取得通信API
    /// </summary>
    /// <param name="backstageId">バックステージストーリーID.</param>
    /// <param name="backstageEpisodeId">バックステージストーリーエピソードID.</param>
    /// <param name="responseDel">返却先デリゲート.</param>
    public static void Backstage(int backstageId, int backstageEpisodeId, Action<Comm.Api.enStatusCode> responseDel) {
        // リクエスト情報生成
        Comm.Core.Api.Story.Backstage.Request.Main request = new Comm.Core.Api.Story.Backstage.Request.Main();
        // Backstage sends the story id and its episode id as a pair.
        request.backstage_id = backstageId;
        request.backstage_episode_id = backstageEpisodeId;

        // 通信リクエスト開始
        SysRequest.Request(Comm.Api.enApiType.StoryBackstage, responseDel, request);
    }

    /// <summary>
    /// イベントストーリー取得通信API
    /// </summary>
    /// <param name="eventStoryId">イベントストーリーID.</param>
    /// <param name="eventStoryEpisodeId">イベントストーリーエピソードID.</param>
    /// <param name="responseDel">返却先デリゲート.</param>
    public static void Event(int eventStoryId, int eventStoryEpisodeId, Action<Comm.Api.enStatusCode> responseDel) {
        // リクエスト情報生成
        Comm.Core.Api.Story.Event.Request.Main request = new Comm.Core.Api.Story.Event.Request.Main();
        // Fetches the event story itself; the play flag is sent separately by Eventopen.
        request.event_story_id = eventStoryId;
        request.event_story_episode_id = eventStoryEpisodeId;

        // 通信リクエスト開始
        SysRequest.Request(Comm.Api.enApiType.StoryEvent, responseDel, request);
    }

    /// <summary>
    /// イベントストーリー再生フラグ発行通信API
    /// </summary>
    /// <param name="event_story_id">イベントストーリーID.</param>
    /// <param name="event_story_episode_id">イベントストーリーエピソードID.</param>
    /// <param name="responseDel">返却先デリゲート.</param>
    public static void Eventopen(int event_story_id, int event_story_episode_id, Action<Comm.Api.enStatusCode> responseDel)
    {
        // リクエスト情報生成
        Comm.Core.Api.Story.Eventopen.Request.Main request = new Comm.Core.Api.Story.Eventopen.Request.Main();
        // Sends the same two ids as Event, but under the StoryEventopen type.
        request.event_story_id = event_story_id;
        request.event_story_episode_id = event_story_episode_id;

        // 通信リクエスト開始
        SysRequest.Request(Comm.Api.enApiType.StoryEventopen, responseDel, request);
    }
}
