/*
 * Starts a theater session. It builds the start request and fills it with the program and theater
 * ids from the performance unit select scene. When card ids are given, it wraps the six of them
 * into a single deck entry, then sends the request through SysRequest.Request.
 */
using System;

/// <summary>
/// シアター系通信のリクエストクラス
/// </summary>
public static class SysRequestTheater 
{
    /// <summary>
    /// シアター開始通信API
    /// </summary>
    /// <param name="programId_">プログラムID.</param>
    /// <param name="theaterId_">シアターID.</param>
    /// <param name="cardIdList_">カードのID配列</param>
    /// <param name="responseDel">返却先デリゲート.</param>
    public static void Start(int programId_, int theaterId_, int[] cardIdList_, Action<Comm.Api.enStatusCode> responseDel) 
    {
        // リクエスト情報生成
        Comm.Core.Api.Theater.Start.Request.Main request = new Comm.Core.Api.Theater.Start.Request.Main();
        // The program and theater ids come from
        // AppScene<AppScenePerformanceUnitSel>.Instance.SceneData, not from programId_ and
        // theaterId_. That scene's instance must therefore exist when this runs.
        request.program_id = AppScene<AppScenePerformanceUnitSel>.Instance.SceneData.programId;
        request.theater_id = AppScene<AppScenePerformanceUnitSel>.Instance.SceneData.theaterId;
        request.u_deck_theater = null;
        // With a null card list, the request goes out with u_deck_theater null. Otherwise the list
        // must hold at least six ids, indexes 0 to 5, or an IndexOutOfRangeException is thrown
        // before sending.
        if(cardIdList_ != null)
        {
            request.u_deck_theater = new Comm.Core.Api.GenericObjects.User.UDeckTheater.UDeckTheaterObject[1];
            request.u_deck_theater[0] = new Comm.Core.Api.GenericObjects.User.UDeckTheater.UDeckTheaterObject();
            request.u_deck_theater[0].deck_no = 1; //ここでデッキ番号は偽造する
            request.u_deck_theater[0].deck_name = "1"; //ここもダミー
            request.u_deck_theater[0].card_id_1 = cardIdList_[0];
            request.u_deck_theater[0].card_id_2 = cardIdList_[1];
            request.u_deck_theater[0].card_id_3 = cardIdList_[2];
            request.u_deck_theater[0].card_id_4 = cardIdList_[3];
            request.u_deck_theater[0].card_id_5 = cardIdList_[4];
            request.u_deck_theater[0].card_id_6 = cardIdList_[5];
        }
        // 通信リクエスト開始
        SysRequest.Request(Comm.Api.enApiType.TheaterStart, responseDel, request);
    }
}
