/*
 * Wraps the three part-time work calls, deck setup, start and end, each building a request from
 * its arguments and sending it with SysRequest.Request.
 */
using UnityEngine;
using Comm;
using Comm.Core;
using System;
using Api = Comm.Api;

/// <summary>
/// アルバイトに必要なやり取り
/// </summary>
public static class SysRequestWork
{
    /// <summary>
    /// デッキ編成
    /// </summary>
    /// <param name="cardNoList_">２枚分のNo</param>
    /// <param name="responseDel"></param>
    public static void Deck(long[] cardNoList_, Action<Api.enStatusCode> responseDel)
    {
        var request = new Comm.Core.Api.Work.Deck.Request.Main();
        // Only the first two entries are read, matching DeckLength.Work; a shorter array throws
        // IndexOutOfRangeException, and extra entries are ignored.
        request.card_no_1 = cardNoList_[0];
        request.card_no_2 = cardNoList_[1];
        
        SysRequest.Request(Api.enApiType.WorkDeck, responseDel, request);
    }

    /// <summary>
    /// アルバイト選択からスタート
    /// </summary>
    /// <param name="areaId_">アルバイトエリア</param>
    /// <param name="spotId_">アルバイトスポット</param>
    /// <param name="responseDel"></param>
    public static void Start(int areaId_, int spotId_, Action<Api.enStatusCode> responseDel)
    {
        var request = new Comm.Core.Api.Work.Start.Request.Main();
        request.workarea_id = areaId_;
        request.workspot_id = spotId_;

        SysRequest.Request(Api.enApiType.WorkStart, responseDel, request);
    }


    /// <summary>
    /// アルバイトの結果かえすやつ
    /// </summary>
    public static void End(string hash_,int areaId_, int spotId_, int coin_,int itemCount_,Action<Api.enStatusCode> responseDel)
    {
        var request = new Comm.Core.Api.Work.End.Request.Main();
        // hash_ is passed through unchanged, together with the area and spot ids.
        request.hash = hash_;
        request.workarea_id = areaId_;
        request.workspot_id = spotId_;
        // The earned coin and item count are sent as the client reports them.
        request.get_coin = coin_;
        request.get_item_count = itemCount_;
        SysRequest.Request(Api.enApiType.WorkEnd, responseDel, request);
    }
}
