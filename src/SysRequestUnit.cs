/*
 * Builds deck update requests for lesson, performance, battle and favorite units from the decks
 * already held in SysUser.Instance, then sends each request with SysRequest.Request. Callers edit
 * the local deck arrays first and pass the 1-based deck numbers to upload. Each entry is read at
 * index deck number minus one, and its card numbers are copied field by field into a new request
 * object. The four methods share this shape and differ in the deck array, request types, API type
 * and copied fields.
 */
using UnityEngine;
using Comm;
using Comm.Core;
using Comm.Core.Api.Deck.Lesson;
using Comm.Core.Api.GenericObjects.User;
using Comm.Core.Api.Deck.Performance;
using Comm.Core.Api.Deck.Favorite;
using Comm.Core.Api.Deck.Battle;
using System;
using System.Collections.Generic;
using Api = Comm.Api;

/// <summary>
/// ユニット系のリクエスト関連
/// </summary>
public static class SysRequestUnit
{
    /// <summary>
    /// 出撃ユニットの更新を設定する
    /// </summary>
    /// <param name="deckNoList"></param>
    public static void DeckLesson(List<int> deckNoList, Action<Api.enStatusCode> responseDel)
    {
        // ユニット作成総数が渡ってくる
        int unit_num = deckNoList.Count;

        // Deckの作成
        var request = new Comm.Core.Api.Deck.Lesson.Request.Main();
        // The request mirrors the local lesson decks at call time, so edits must already be stored
        // in u_deck_lesson.
        var u_deck_lesson = SysUser.Instance.u_deck_lesson;
        // There is one request entry per listed deck number, in list order; an empty list yields
        // an empty array, which is still sent.
        request.deck_lesson = new Comm.Core.Api.Deck.Lesson.Request.DeckLesson.DeckLessonObject[unit_num];
        for (int i = 0; i < unit_num; i++)
        {
            // unitNoListは作成対象の数だから、実際に登録したいのはdeckNoらしく、そのIndexで取得している
            int no = deckNoList[i] - 1;
            request.deck_lesson[i] = new Comm.Core.Api.Deck.Lesson.Request.DeckLesson.DeckLessonObject();
            // Deck number 3 reads u_deck_lesson[2], so this relies on element i holding deck
            // number i+1; the deck_no sent comes from that element, not from the list.
            request.deck_lesson[i].deck_no = u_deck_lesson[no].deck_no;
            request.deck_lesson[i].card_no_1 = u_deck_lesson[no].card_no_1;
            request.deck_lesson[i].card_no_2 = u_deck_lesson[no].card_no_2;
            request.deck_lesson[i].card_no_3 = u_deck_lesson[no].card_no_3;
            request.deck_lesson[i].card_no_4 = u_deck_lesson[no].card_no_4;
            request.deck_lesson[i].card_no_5 = u_deck_lesson[no].card_no_5;
            // Lesson decks also carry main_deck_flag, which the performance request does not copy.
            request.deck_lesson[i].main_deck_flag = u_deck_lesson[no].main_deck_flag;
        }

        // responseDel is passed through unchanged and receives the status code of the DeckLesson
        // call.
        SysRequest.Request(Api.enApiType.DeckLesson, responseDel, request);
    }

    /// <summary>
    /// 公演ユニットの更新を設定する
    /// </summary>
    /// <param name="deckNoList"></param>
    public static void DeckPerformance(List<int> deckNoList, Action<Api.enStatusCode> responseDel)
    {
        // ユニット作成総数が渡ってくる
        int unit_num = deckNoList.Count;

        // Deckの作成
        var request = new Comm.Core.Api.Deck.Performance.Request.Main();
        // Same mapping as DeckLesson, over u_deck_performance: deck number n reads index n-1.
        var u_deck_performance = SysUser.Instance.u_deck_performance;
        request.deck_performance = new Comm.Core.Api.Deck.Performance.Request.DeckPerformance.DeckPerformanceObject[unit_num];
        for (int i = 0; i < unit_num; i++)
        {
            // unitNoListは作成対象の数だから、実際に登録したいのはdeckNoらしく、そのIndexで取得している
            int no = deckNoList[i] - 1;
            request.deck_performance[i] = new Comm.Core.Api.Deck.Performance.Request.DeckPerformance.DeckPerformanceObject();
            request.deck_performance[i].deck_no = u_deck_performance[no].deck_no;
            request.deck_performance[i].card_no_1 = u_deck_performance[no].card_no_1;
            request.deck_performance[i].card_no_2 = u_deck_performance[no].card_no_2;
            request.deck_performance[i].card_no_3 = u_deck_performance[no].card_no_3;
            request.deck_performance[i].card_no_4 = u_deck_performance[no].card_no_4;
            // Performance entries carry five cards and no main deck flag.
            request.deck_performance[i].card_no_5 = u_deck_performance[no].card_no_5;
        }

        SysRequest.Request(Api.enApiType.DeckPerformance, responseDel, request);
    }

    /// <summary>
    /// バトルユニットの更新を設定する
    /// </summary>
    /// <param name="deckNoList"></param>
    public static void DeckBattle(List<int> deckNoList, Action<Api.enStatusCode> responseDel)
    {
        // ユニット作成総数が渡ってくる
        int unit_num = deckNoList.Count;

        // Deckの作成
        var request = new Comm.Core.Api.Deck.Battle.Request.Main();
        // Battle decks copy five cards plus main_deck_flag, as lesson decks do.
        var u_deck_battle = SysUser.Instance.u_deck_battle;
        request.deck_battle = new Comm.Core.Api.Deck.Battle.Request.DeckBattle.DeckBattleObject[unit_num];
        for (int i = 0; i < unit_num; i++)
        {
            // unitNoListは作成対象の数だから、実際に登録したいのはdeckNoらしく、そのIndexで取得している
            int no = deckNoList[i] - 1;
            request.deck_battle[i] = new Comm.Core.Api.Deck.Battle.Request.DeckBattle.DeckBattleObject();
            request.deck_battle[i].deck_no = u_deck_battle[no].deck_no;
            request.deck_battle[i].card_no_1 = u_deck_battle[no].card_no_1;
            request.deck_battle[i].card_no_2 = u_deck_battle[no].card_no_2;
            request.deck_battle[i].card_no_3 = u_deck_battle[no].card_no_3;
            request.deck_battle[i].card_no_4 = u_deck_battle[no].card_no_4;
            request.deck_battle[i].card_no_5 = u_deck_battle[no].card_no_5;
            request.deck_battle[i].main_deck_flag = u_deck_battle[no].main_deck_flag;
        }

        SysRequest.Request(Api.enApiType.DeckBattle, responseDel, request);
    }

    /// <summary>
    /// 親睦ユニットの更新を設定する
    /// </summary>
    /// <param name="deckNoList"></param>
    public static void DeckFavorite(List<int> deckNoList, Action<Api.enStatusCode> responseDel)
    {
        // ユニット作成総数が渡ってくる
        int unit_num = deckNoList.Count;

        // Deckの作成
        var request = new Comm.Core.Api.Deck.Favorite.Request.Main();
        // Favorite decks hold six cards, matching DeckLength.Favorite.
        var u_deck_favorite = SysUser.Instance.u_deck_favorite;
        request.deck_favorite = new Comm.Core.Api.Deck.Favorite.Request.DeckFavorite.DeckFavoriteObject[unit_num];
        for (int i = 0; i < unit_num; i++)
        {
            // unitNoListは作成対象の数だから、実際に登録したいのはdeckNoらしく、そのIndexで取得している
            int no = deckNoList[i] - 1;
            request.deck_favorite[i] = new Comm.Core.Api.Deck.Favorite.Request.DeckFavorite.DeckFavoriteObject();
            request.deck_favorite[i].deck_no = u_deck_favorite[no].deck_no;
            request.deck_favorite[i].card_no_1 = u_deck_favorite[no].card_no_1;
            // card_no_2 to card_no_5 are read through .Value, so each of these nullable source
            // fields must hold a value here, or .Value throws InvalidOperationException; card_no_1
            // and card_no_6 are assigned directly.
            request.deck_favorite[i].card_no_2 = u_deck_favorite[no].card_no_2.Value;
            request.deck_favorite[i].card_no_3 = u_deck_favorite[no].card_no_3.Value;
            request.deck_favorite[i].card_no_4 = u_deck_favorite[no].card_no_4.Value;
            request.deck_favorite[i].card_no_5 = u_deck_favorite[no].card_no_5.Value;
            request.deck_favorite[i].card_no_6 = u_deck_favorite[no].card_no_6;
        }

        SysRequest.Request(Api.enApiType.DeckFavorite, responseDel, request);
    }
}
