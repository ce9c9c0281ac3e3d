/*
 * Wraps the deck and card calls to the server. Each method fills a request object from its
 * arguments and hands it, with an API type and the caller's delegate, to SysRequest.Request, which
 * later calls the delegate with a status code. DeckNameChange does more than that. Before sending,
 * it snapshots the card slots of every deck of the matching kind. When the server answers OK, it
 * writes that snapshot back into SysUser.Instance and only then passes the status on. The card
 * methods copy their lists to arrays at call time, so later edits to those lists do not reach the
 * request.
 */
using System;
using System.Collections.Generic;

public static class SysRequestMember 
{
    /// <summary>
    /// デッキ名声明変更.
    /// </summary>
    /// <param name="deckType">デッキタイプ.</param>
    /// <param name="deckNo">デッキNo</param>
    /// <param name="deckName">デッキ名</param>
    /// <param name="responseDel">レスポンスデリゲート.</param>
    public static void DeckNameChange(int deckType, int deckNo, string deckName, System.Action<Comm.Api.enStatusCode> responseDel)
    {
        // 指定されたデッキのカード配置をバックアップしておく
        Sys.UnitType _unit_type = Sys.UnitType.None;

        // Maps the numeric deck type to a unit type: 1 is Lesson, 2 is Performance and 4 is
        // Favorite. Any other value leaves None. In that case no snapshot is taken and nothing is
        // restored on success, but the rename request is still sent with the raw deckType.
        switch(deckType){
        case 1:
            _unit_type = Sys.UnitType.Lesson;
            break;

        case 2:
            _unit_type = Sys.UnitType.Performance;
            break;

        case 4:
            _unit_type = Sys.UnitType.Favorite;
            break;

        }

        // バックアップ取得
        Nullable<long>[] _undo_unit = SysUser.GetUnitArray(_unit_type, deckNo);

        // 他のデッキのバックアップ配列
        var deckCardList = new List<List<Nullable<long>>>();

        // Snapshots the card slots of all decks of the chosen kind, not just deckNo. Lesson copies
        // 5 decks of 5 slots, Performance 6 decks of 5 slots, and Favorite 1 deck of 6 slots. Each
        // inner list keeps slot order, so index 0 holds card_no_1.
        switch (_unit_type){
        case Sys.UnitType.Lesson:
            // Reads indexes 0 to 4, so u_deck_lesson must hold at least five decks or this throws
            // before anything is sent.
            for (int i = 0; i < 5; ++i){
                var element = SysUser.Instance.u_deck_lesson[i];
                var list = new List<Nullable<long>>();
                list.Add(element.card_no_1);
                list.Add(element.card_no_2);
                list.Add(element.card_no_3);
                list.Add(element.card_no_4);
                list.Add(element.card_no_5);
                deckCardList.Add(list);
                
            }
            break;

        case Sys.UnitType.Performance:
            // Reads indexes 0 to 5, so u_deck_performance must hold at least six decks.
            for (int i = 0; i < 6; ++i){
                var element = SysUser.Instance.u_deck_performance[i];
                var list = new List<Nullable<long>>();
                list.Add(element.card_no_1);
                list.Add(element.card_no_2);
                list.Add(element.card_no_3);
                list.Add(element.card_no_4);
                list.Add(element.card_no_5);
                deckCardList.Add(list);
                
            }
            break;

        case Sys.UnitType.Favorite:
            // Covers a single favorite deck, read with six slots instead of five.
            for (int i = 0; i < 1; ++i){
                var element = SysUser.Instance.u_deck_favorite[i];
                var list = new List<Nullable<long>>();
                list.Add(element.card_no_1);
                list.Add(element.card_no_2);
                list.Add(element.card_no_3);
                list.Add(element.card_no_4);
                list.Add(element.card_no_5);
                list.Add(element.card_no_6);
                deckCardList.Add(list);
                
            }
            break;
        }

        //リクエストで使用するデータの作成
        Comm.Core.Api.Deck.Namechange.Request.Main _request = new Comm.Core.Api.Deck.Namechange.Request.Main();
        // deck_type is sent as the caller gave it, not as the mapped unit type.
        _request.deck_type = deckType;
        _request.deck_no = deckNo;
        _request.deck_name = deckName;

        // リクエスト開始
		SysRequest.Request(Comm.Api.enApiType.DeckNamechange, (Comm.Api.enStatusCode statusCode) => {
            // 通信結果が成功でなければ処理中断
            if (statusCode != Comm.Api.enStatusCode.OK) {
                // On a non-OK status the snapshot is dropped, the held decks are left as they are,
                // and the caller gets the error code.
                responseDel(statusCode);
                return;
            }

            //成功した時保持データを更新
            switch (_unit_type){
            case Sys.UnitType.Lesson:
                for (int i = 0; i < 5; ++i){
                    var element = SysUser.Instance.u_deck_lesson[i];
                    // deckCardList[i] was built from the same element index i, so deck positions
                    // and slot positions line up with the capture loop.
                    element.card_no_1 = deckCardList[i][0];
                    element.card_no_2 = deckCardList[i][1];
                    element.card_no_3 = deckCardList[i][2];
                    element.card_no_4 = deckCardList[i][3];
                    element.card_no_5 = deckCardList[i][4];
                }
                break;

            case Sys.UnitType.Performance:
                for (int i = 0; i < 6; ++i){
                    var element = SysUser.Instance.u_deck_performance[i];
                    element.card_no_1 = deckCardList[i][0];
                    element.card_no_2 = deckCardList[i][1];
                    element.card_no_3 = deckCardList[i][2];
                    element.card_no_4 = deckCardList[i][3];
                    element.card_no_5 = deckCardList[i][4];
                }
                break;

            case Sys.UnitType.Favorite:
                for (int i = 0; i < 1; ++i){
                    var element = SysUser.Instance.u_deck_favorite[i];
                    element.card_no_1 = deckCardList[i][0].Value;
                    element.card_no_2 = deckCardList[i][1];
                    element.card_no_3 = deckCardList[i][2];
                    element.card_no_4 = deckCardList[i][3];
                    element.card_no_5 = deckCardList[i][4];
                    element.card_no_6 = deckCardList[i][5];
                }
                break;
            }

            // The caller is told only after the restore, so its handler already sees the restored
            // slots.
            responseDel(statusCode);
            return;
        }, _request);
    }
    
    /// <summary>
    /// 限界突破通信.
    /// </summary>

    /// <param name="baseCardNum">素材とするカードNo</param>
    /// <param name="materialCardNum">素材とするカードNo</param>
    /// <param name="responseDel">レスポンスデリゲート.</param>
    public static void CardBloom(long baseCardNum, long materialCardNum, System.Action<Comm.Api.enStatusCode> responseDel)
    {
        //リクエストで使用するデータの作成
        Comm.Core.Api.Card.Bloom.Request.Main _request = new Comm.Core.Api.Card.Bloom.Request.Main();
        // The base card number and the material card number are sent exactly as given.
        _request.base_card_no = baseCardNum;
        _request.material_card_no = materialCardNum;

        // リクエスト開始
		SysRequest.Request(Comm.Api.enApiType.CardBloom, responseDel, _request);
    }

    /// <summary>
    /// 強化通信.
    /// </summary>
    /// <param name="baseCardNum">素材とするカードNo</param>
    /// <param name="materialCardList">素材とするカードNoのリスト</param>
    /// <param name="materialCardMaterialList_">素材としたカードに登録している素材リスト</param>
    /// <param name="responseDel">レスポンスデリゲート.</param>
    public static void CardSelfTraining(long baseCardNum, List<long> materialCardList, List<Comm.Core.Api.Card.Selftraining.Request.MaterialCardMaterialList.MaterialCardMaterialListObject> materialCardMaterialList_, System.Action<Comm.Api.enStatusCode> responseDel)
    {
        //リクエストで使用するデータの作成
        Comm.Core.Api.Card.Selftraining.Request.Main _request = new Comm.Core.Api.Card.Selftraining.Request.Main();
        _request.base_card_no = baseCardNum;
        // Both lists must be non-null, since ToArray is called on each. ToArray copies, so the
        // caller may reuse the lists once this returns.
        _request.material_card_list = materialCardList.ToArray();
        _request.material_card_material_list = materialCardMaterialList_.ToArray();

        // リクエスト開始
		SysRequest.Request(Comm.Api.enApiType.CardSelftraining, responseDel, _request);
    }

    /// <summary>
    /// カード売却通信.
    /// </summary>
    /// <param name="sellCardList">売却するカードNoのリスト</param>
    /// <param name="sellCardStorageList_">売却するストレージのカードNoのリスト</param>
    /// <param name="responseDel">レスポンスデリゲート.</param>
    public static void CardSell(List<long> sellCardList, List<long> sellCardStorageList_, System.Action<Comm.Api.enStatusCode> responseDel)
    {
        //リクエストで使用するデータの作成
        Comm.Core.Api.Card.Sell.Request.Main _request = new Comm.Core.Api.Card.Sell.Request.Main();
        // Cards from the normal box and from storage go out as two separate arrays. Either list
        // may be empty, but neither may be null.
        _request.sell_card_list = sellCardList.ToArray();
        _request.sell_card_storage_list = sellCardStorageList_.ToArray();

        // リクエスト開始
		SysRequest.Request(Comm.Api.enApiType.CardSell, responseDel, _request);
    }
    
    /// <summary>
    /// 特訓通信.
    /// </summary>
    /// <param name="baseCardNum">素材とするカードNo</param>
    /// <param name="responseDel">レスポンスデリゲート.</param>
    public static void CardSpecialTraining(long baseCardNum, System.Action<Comm.Api.enStatusCode> responseDel)
    {
        //リクエストで使用するデータの作成
        Comm.Core.Api.Card.Specialtraining.Request.Main _request = new Comm.Core.Api.Card.Specialtraining.Request.Main();
        // Only one card number is sent, and it goes into the field card_no.
        _request.card_no = baseCardNum;

        // リクエスト開始
		SysRequest.Request(Comm.Api.enApiType.CardSpecialtraining, responseDel, _request);
    }

    /// <summary>
    /// 移動の種類.
    /// </summary>
    public enum MoveType : int
    {
        /// <summary>
        /// These numeric values are what the server receives in move_type.
        /// </summary>
        PutAway = 1,    // しまう.
        TakeOut = 2,    // 取り出す.
    }

    /// <summary>
    /// カードストレージの移動レスポンス取得.
    /// </summary>
    /// <param name="moveType_">移動の種類. 1:しまう、2:取り出す.</param>
    /// <param name="cardNumList_">カードナンバーリスト</param>
    /// <param name="responseDel_">レスポンスデリゲート.</param>
	public static void CardStorageMove(MoveType moveType_, List<long> cardNumList_, System.Action<Comm.Api.enStatusCode> responseDel_)
    {
        Comm.Core.Api.Cardstorage.Move.Request.Main request = new Comm.Core.Api.Cardstorage.Move.Request.Main();
        // The enum is cast to its int value, so PutAway sends 1 and TakeOut sends 2.
        request.move_type = (int)moveType_;
        request.move_card_list = cardNumList_.ToArray();

        // リクエスト開始
        SysRequest.Request(Comm.Api.enApiType.CardstorageMove, responseDel_, request);
    }

    /// <summary>
    /// カードストレージ中身のレスポンス取得.
    /// </summary>
    /// <param name="hash_">リザルトの更新確認用のハッシュ値</param>
    /// <param name="responseDel_">レスポンスデリゲート.</param>
    public static void CardStorageList(string hash_, System.Action<Comm.Api.enStatusCode> responseDel_)
    {
        Comm.Core.Api.Cardstorage.List.Request.Main request = new Comm.Core.Api.Cardstorage.List.Request.Main();
        // hash_ is the only field this request carries.
        request.hash = hash_;

        // リクエスト開始
        SysRequest.Request(Comm.Api.enApiType.CardstorageList, responseDel_, request);
    }
}
