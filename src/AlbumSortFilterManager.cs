/*
 * Builds ordered lists of album card ids. The candidates come from the caller, from the user's
 * album in SysUser, or from the whole master card table in SysMaster. They are then turned into
 * CardParam entries by ParamSetting, narrowed by FilterSetting and sorted with CompareCardParam.
 * While the list is assembled, bloom-1 and bloom-2 cards of one bloom group are merged according
 * to each album entry's get_type, and cards whose master album_flag is not 1 are dropped. Every
 * entry point calls OnInit and then CreateSortTypeList before each Sort, and CompareCardParam is
 * only used after that pair has run. Rarity sorts take a separate two-pass path that keeps entries
 * sharing a card id together.
 */
using System;
using System.Collections.Generic;
using Comm.Core.Api.GenericObjects.Master.MCard;
using Comm.Core.Api.GenericObjects.User.UCardAlbum;

public class AlbumSortFilterManager : SortFilterCommon
{
    #region public enum

    /// <summary>
    /// Chooses where createCardIdList starts from. User reads SysUser.Instance.u_card_album, while
    /// Master reads every entry of SysMaster.Instance.m_card and then overlays the user's album
    /// entries on it.
    /// </summary>
    public enum GetCardData
    {
        User,
        Master
    }

    public enum PossessionOnlyType
    {
        ON,
        OFF
    }

    #endregion
    #region Method static public

    /// <summary>
    /// ソートとフィルタ
    /// </summary>
    /// <param name="filterData_">Filter data.</param>
    /// <param name="getCardData_">Get card data.</param>
    /// <param name="boostCardObjList_">Boost card object list.</param>
    /// <param name="isBoostParam_">If set to <c>true</c> is boost parameter.</param>
    /// <param name="cardIdList_">Card number list.</param>
    private static List<int> sortFilter(FilterDataBase filterData_, GetCardData getCardData_, List<Comm.Core.Api.GenericObjects.Master.MEventBoostCard.MEventBoostCardObject> boostCardObjList_, bool isBoostParam_, List<int> cardIdList_ = null)
    {
        List<int> returnCardIdList = new List<int>();
        List<CardParam> cardParamList = new List<CardParam>();

        // A supplied cardIdList_ is used as it stands and createCardIdList is skipped, so
        // getCardData_ only matters when no list is passed.
        if (cardIdList_ == null)
        {
            returnCardIdList = createCardIdList(getCardData_);
        }
        else
        {
            returnCardIdList = cardIdList_;
        }

        // ParamSetting turns the ids into CardParam entries, passing the boost list and flag
        // through, and FilterSetting then narrows them by filterData_.
        cardParamList = ParamSetting<int>(returnCardIdList, boostCardObjList_, isBoostParam_);
        cardParamList = FilterSetting(cardParamList, filterData_);

        // sortFilter sets no keys of its own, so it relies on the caller having run OnInit and
        // CreateSortTypeList just before.
        cardParamList.Sort(CompareCardParam);

        int paraListCount = cardParamList.Count;

        // The result is a fresh list read back through each cardId in sorted order, so a list
        // passed in as cardIdList_ is not reordered by this step.
        returnCardIdList = new List<int>();
        for (int i = 0; i < paraListCount; i++)
        {
            returnCardIdList.Add(cardParamList[i].cardId);
        }

        return returnCardIdList;
    }

    #endregion

    #region Method static public


    /// <summary>
    /// メンバーアルバム用のソート。
    /// </summary>
    /// <param name="sortType_">Sort type.</param>
    /// <param name="getCardData_">Get card data.</param>
    /// <param name="cardIdList_">Card number list.</param>
    /// <param name="boostCardObjList_">Boost card object list.</param>
    /// <param name="isBoostParam_">If set to <c>true</c> is boost parameter.</param>
    public static List<int> MemberAlbumSortFilter(
        SortType sortType_,
        GetCardData getCardData_,
        List<int> cardIdList_ = null,
        List<Comm.Core.Api.GenericObjects.Master.MEventBoostCard.MEventBoostCardObject> boostCardObjList_ = null, bool isBoostParam_ = false
    )
    {
        // OnInit runs for every sort type. In the default case no CreateSortTypeList follows, so
        // any type other than the three handled ones sorts with whatever OnInit leaves in place.
        OnInit();
        switch (sortType_)
        {
            case SortType.TeamType:

                // The preset arrays are copied into new lists, so nothing CreateSortTypeList does
                // to those lists can change the static presets shared by later calls.
                CreateSortTypeList(new List<SortType>(m_teamSortTypeArray), new List<OrderType>(m_teamOrderTypeArray));
                break;
            case SortType.Rarity:

                // Rarity here uses the plain one-pass sort with the rarity preset, not
                // raritySortFilter, so cards of one card id are not grouped.
                CreateSortTypeList(new List<SortType>(m_raritySortTypeArray), new List<OrderType>(m_rarityOrderTypeArray));

                break;
            case SortType.AttrType:

                CreateSortTypeList(new List<SortType>(m_attrSortTypeArray), new List<OrderType>(m_attrOrderTypeArray));

                break;
            default:

                break;
        }

        // A new AlbumFilterData is passed instead of caller filter settings. This is the only
        // public path that forwards getCardData_, so it is the only one that can list from the
        // master table.
        AlbumFilterData tmpFilterData = new AlbumFilterData();
        return sortFilter(tmpFilterData, getCardData_, boostCardObjList_, isBoostParam_, cardIdList_);
    }

    #endregion

    #region Method static public


    /// <summary>
    /// ソートとフィルタ
    /// </summary>
    /// <param name="orderTypeList_">Order type list.</param>
    /// <param name="sortTypeList_">Sort type list.</param>
    /// <param name="filterData_">Filter data.</param>
    /// <param name="boostCardObjList_">Boost card object list.</param>
    /// <param name="isBoostParam_">If set to <c>true</c> is boost parameter.</param>
    /// <param name="cardIdList_">Card number list.</param>
    public static List<int> SortFilter(
        List<OrderType> orderTypeList_,
        List<SortType> sortTypeList_,
        FilterDataBase filterData_,
        List<Comm.Core.Api.GenericObjects.Master.MEventBoostCard.MEventBoostCardObject> boostCardObjList_ = null, bool isBoostParam_ = false,
        List<int> cardIdList_ = null
    )
    {
        // Here the keys come straight from the caller's lists, and a Rarity key goes through the
        // plain sort. With no cardIdList_, cards always come from the user album.
        OnInit();
        CreateSortTypeList(sortTypeList_, orderTypeList_);
        return sortFilter(filterData_, GetCardData.User, boostCardObjList_, isBoostParam_, cardIdList_);
    }

    #endregion

    #region Method static public


    /// <summary>
    /// ソートとフィルタ
    /// </summary>
    /// <param name="orderType_">Order type.</param>
    /// <param name="sortType_">Sort type.</param>
    /// <param name="filterData_">Filter data.</param>
    /// <param name="boostCardObjList_">Boost card object list.</param>
    /// <param name="isBoostParam_">If set to <c>true</c> is boost parameter.</param>
    /// <param name="cardIdList_">Card number list.</param>
    public static List<int> SortFilter(
        OrderType orderType_,
        SortType sortType_,
        FilterDataBase filterData_,
        List<Comm.Core.Api.GenericObjects.Master.MEventBoostCard.MEventBoostCardObject> boostCardObjList_ = null, bool isBoostParam_ = false,
        List<int> cardIdList_ = null
    )
    {
        //レアリティのみg１カードIDのソート方法が違うのです。
        if (sortType_ == SortType.Rarity)
        {
            // Rarity is routed to raritySortFilter, which calls OnInit and CreateSortTypeList
            // itself with its own keys, so orderType_ is applied there only by reversal.
            return raritySortFilter(filterData_, orderType_, boostCardObjList_, isBoostParam_, cardIdList_);
        }

        OnInit();
        CreateSortTypeList(sortType_, orderType_);
        return sortFilter(filterData_, GetCardData.User, boostCardObjList_, isBoostParam_, cardIdList_);
    }

    #endregion
    #region Method static public


    /// <summary>
    /// ソートのラベル（カード一覧用）を取得する。
    /// </summary>
    /// <returns>ソートのラベル.</returns>
    /// <param name="sortType_">Sort type.</param>
    public static string SortFilterLabel(SortType sortType_)
    {
        // Starts empty, so any SortType other than TeamType, Rarity and AttrType returns
        // string.Empty.
        string labelText = string.Empty;
        switch (sortType_)
        {
            case SortType.TeamType:
                labelText = SysString.GetCommon(FixedStringAppStringCmn.ID.Class);
                break;
            case SortType.Rarity:
                labelText = SysString.GetCommon(FixedStringAppStringCmn.ID.Rarity);
                break;
            case SortType.AttrType:
                labelText = SysString.GetCommon(FixedStringAppStringCmn.ID.Attribute);
                break;
            default:
                break;
        }

        return labelText;
    }

    #endregion
    #region Method static private

    /// <summary>
    /// レアリティのソート用。
    /// </summary>
    /// <returns>The sort filter.</returns>
    /// <param name="filterData_">Filter data.</param>
    /// <param name="orderType_">Order type.</param>
    /// <param name="boostCardObjList_">Boost card object list.</param>
    /// <param name="isBoostParam_">If set to <c>true</c> is boost parameter.</param>
    /// <param name="cardIdList_">Card number list.</param>
    private static List<int> raritySortFilter(
        FilterDataBase filterData_,
        OrderType orderType_,
        List<Comm.Core.Api.GenericObjects.Master.MEventBoostCard.MEventBoostCardObject> boostCardObjList_, bool isBoostParam_ = false,
        List<int> cardIdList_ = null
    )
    {
        //開花カードも１カードIDとして扱われる用。
        List<SortType> tmpTroubleSortTypeList = new List<SortType> { SortType.Rarity, SortType.CardId, SortType.CardLevel };
        // First-pass keys are rarity, card id and card level, all descending. Entries with equal
        // rarity and card id therefore sit next to each other, led by the one that ranks highest
        // on card level.
        List<OrderType> tmpTroubleOrderTypeList = new List<OrderType> { OrderType.Descending, OrderType.Descending, OrderType.Descending };

        OnInit();
        CreateSortTypeList(tmpTroubleSortTypeList, tmpTroubleOrderTypeList);

        List<int> returnCardIdList = new List<int>();
        List<CardParam> cardParamList = new List<CardParam>();

        // With no cardIdList_ this path always reads the user's album; the master source is never
        // used here.
        if (cardIdList_ == null)
        {
            returnCardIdList = createCardIdList(AlbumSortFilterManager.GetCardData.User);
        }
        else
        {
            returnCardIdList = cardIdList_;
        }

        cardParamList = ParamSetting<int>(returnCardIdList, boostCardObjList_, isBoostParam_);
        cardParamList = FilterSetting(cardParamList, filterData_);

        cardParamList.Sort(CompareCardParam);

        int paraListCount = cardParamList.Count;

        List<List<CardParam>> cardParamList2 = new List<List<CardParam>>();
        int tmpStartInt = 0;

        // Splits the sorted list into runs of consecutive entries with equal cardId. Example: card
        // ids [5,5,3] give at i=1 the run GetRange(0,2) and tmpStartInt=2, and the tail step below
        // adds GetRange(2,1), yielding [[5,5],[3]].
        for (int i = 0; i < paraListCount - 1; i++)
        {
            if (paraListCount > 1)
            {
                if (cardParamList[i].cardId != cardParamList[i + 1].cardId)
                {
                    cardParamList2.Add(cardParamList.GetRange(tmpStartInt, i - tmpStartInt + 1));

                    tmpStartInt = i + 1;
                }
            }
        }

        // The last run is never closed inside the loop, so it is added here. The guard stops an
        // empty list from adding a run, and every run added holds at least one entry.
        if (paraListCount != 0)
        {
            cardParamList2.Add(cardParamList.GetRange(tmpStartInt, paraListCount - tmpStartInt));
        }

        List<CardParam> cardParamList3 = new List<CardParam>();

        // The head of each run, the entry that ranked first within it, stands in for the whole run
        // in the second sort.
        for (int i = 0; i < cardParamList2.Count; i++)
        {
            if (cardParamList2[i].Count != 0)
            {
                cardParamList3.Add(cardParamList2[i][0]);
            }
        }

        // The second pass orders only the run heads, by rarity, bloom count, card level and card
        // id, all descending. OnInit and CreateSortTypeList run again so this Sort uses these keys
        // instead of the first-pass ones.
        List<SortType> tmpSortTypeRes = new List<SortType> { SortType.Rarity, SortType.BloomCount, SortType.CardLevel, SortType.CardId };
        List<OrderType> tmpOrderTypeRes = new List<OrderType> { OrderType.Descending, OrderType.Descending, OrderType.Descending, OrderType.Descending };

        OnInit();
        CreateSortTypeList(tmpSortTypeRes, tmpOrderTypeRes);

        cardParamList3.Sort(CompareCardParam);

        List<CardParam> retCardParamList = new List<CardParam>();

        // Rebuilds the full list run by run, in the order of the sorted heads. Each head is
        // matched to its run with ==, so the nested scan costs about the square of the run count
        // in comparisons.
        for (int i = 0; i < cardParamList3.Count; i++)
        {
            for (int l = 0; l < cardParamList2.Count; l++)
            {
                if (cardParamList2[l].Count != 0)
                {
                    if (cardParamList3[i] == cardParamList2[l][0])
                    {
                        retCardParamList.AddRange(cardParamList2[l]);
                        break;
                    }
                }
            }
        }

        returnCardIdList = new List<int>();
        for (int i = 0; i < retCardParamList.Count; i++)
        {
            returnCardIdList.Add(retCardParamList[i].cardId);
        }

        //レアリティは逆にしないと逆になる。
        if (orderType_ == OrderType.Ascending)
        {
            // Both passes sort descending, so ascending order comes from reversing the whole
            // result. This also turns each run around, putting the entry that ranked last within
            // the run first.
            returnCardIdList.Reverse();
        }

        return returnCardIdList;
    }

    #endregion

    #region


    /// <summary>
    /// ソートをかける為のカードのリストを作成する
    /// </summary>
    /// <returns>カードのリスト</returns>
    /// <param name="getData">取得先（マスターなのかユーザーなのか）</param>
    private static List<int> createCardIdList(GetCardData getData)
    {
        List<int> cardList = new List<int>();

        switch (getData)
        {
            case GetCardData.User:

                // User case: each album entry's master card is looked up and its id bucketed by
                // bloom value 0, 1 or 2; entries with any other bloom value are left out.
                UCardAlbumObject[] uAlbumList = SysUser.Instance.u_card_album;

                int uLength = uAlbumList.Length;

                List<int> mAlbumListBloom00 = new List<int>();
                List<int> mAlbumListBloom01 = new List<int>();
                List<int> mAlbumListBloom02 = new List<int>();

                for (int uI = 0; uI < uLength; uI++)
                {
                    MCardObject cardObj = SysMaster.GetCardObject(uAlbumList[uI].card_id);

                    if (cardObj.bloom == 0)
                    {
                        mAlbumListBloom00.Add(uAlbumList[uI].card_id);
                    }
                    if (cardObj.bloom == 1)
                    {
                        mAlbumListBloom01.Add(uAlbumList[uI].card_id);
                    }
                    if (cardObj.bloom == 2)
                    {
                        mAlbumListBloom02.Add(uAlbumList[uI].card_id);
                    }
                }

                // Each bloom-2 card is merged into the bloom-1 list. getTypeConparison may
                // overwrite a same-group entry in place, and only its -1 result, meaning no entry
                // of that bloom group is listed, appends the bloom-2 card.
                int uCardLength = mAlbumListBloom02.Count;

                for (int i = 0; i < uCardLength; i++)
                {
                    int tmpCardId = mAlbumListBloom02[i];

                    int tmpConCheck = getTypeConparison(ref mAlbumListBloom01, tmpCardId);

                    if (tmpConCheck == -1)
                    {
                        mAlbumListBloom01.Add(tmpCardId);
                    }

                }

                // Bloom-0 ids come first and the merged bloom-1/bloom-2 ids follow.
                // getActiveAlbumCardList filters this combined list in place and returns it.
                mAlbumListBloom00.AddRange(mAlbumListBloom01);

                cardList = getActiveAlbumCardList(mAlbumListBloom00, getData);

                break;
            case GetCardData.Master:

                // Master case: every master card is bucketed by bloom, then the user's album
                // entries overlay bloom-2 cards onto the bloom-1 list.
                MCardObject[] mAlbumListAll = SysMaster.Instance.m_card;

                int mLength = mAlbumListAll.Length;

                UCardAlbumObject[] uAlbumListAll = SysUser.Instance.u_card_album;

                int uAllLength = uAlbumListAll.Length;

                List<int> mAlbumListAllBloom00 = new List<int>();
                List<int> mAlbumListAllBloom01 = new List<int>();
                List<int> mAlbumListAllBloom02 = new List<int>();

                for (int uI = 0; uI < mLength; uI++)
                {
                    MCardObject cardObj = mAlbumListAll[uI];

                    int cardId = cardObj.card_id;

                    int cardBloom = cardObj.bloom;

                    if (cardBloom == 0)
                    {
                        mAlbumListAllBloom00.Add(cardId);
                    }
                    else if (cardBloom == 1)
                    {
                        mAlbumListAllBloom01.Add(cardId);
                    }
                    else if (cardBloom == 2)
                    {
                        mAlbumListAllBloom02.Add(cardId);
                    }
                }

                for (int uI = 0; uI < uAllLength; uI++)
                {
                    UCardAlbumObject uAlbumObj = uAlbumListAll[uI];
                    int uCardId = uAlbumObj.card_id;
                    int uAlbumCardBloom = SysMaster.GetCardObject(uCardId).bloom;
                    int uCardGetType = uAlbumObj.get_type;

                    // Only album entries whose master card has bloom 2 and get_type 1 or 2 change
                    // the list. Example: bloom-1 list [301, 401] with 301 in group 3, plus album
                    // card 302 of group 3 with get_type 1, gives sumGroupId 0 and the list becomes
                    // [302, 401].
                    if (uAlbumCardBloom == 2 && uCardGetType == 1)
                    {
                        int tmpGroupLong = sumGroupId(mAlbumListAllBloom01, uCardId);
                        if (tmpGroupLong == -1)
                        {
                            mAlbumListAllBloom01.Add(uCardId);
                        }
                        else
                        {
                            mAlbumListAllBloom01[tmpGroupLong] = uCardId;
                        }
                    }
                    else if (uAlbumCardBloom == 2 && uCardGetType == 2)
                    {
                        // A get_type 2 bloom-2 card only overwrites existing same-group entries
                        // through uBloom02Func and is never appended here.
                        uBloom02Func(ref mAlbumListAllBloom01, uCardId);
                    }
                }

                mAlbumListAllBloom00.AddRange(mAlbumListAllBloom01);

                cardList = getActiveAlbumCardList(mAlbumListAllBloom00, getData);

                break;
            default:

                break;
        }

        return cardList;
    }


    /// <summary>
    /// カードIDチェックをして、アルバム開放フラグ立っていないカードを除く
    /// </summary>
    /// <returns>The active album card list.</returns>
    /// <param name="cardIdList_">Card identifier list.</param>
    /// <param name="getCardData_">Get card data.</param>
    private static List<int> getActiveAlbumCardList(List<int> cardIdList_, GetCardData getCardData_)
    {
        // cardLength is read once, so ids appended during the loop are not revisited. Those ids
        // were chosen for album_flag 1 and would be kept anyway.
        int cardLength = cardIdList_.Count;
        List<int> tmpUnlockAlbumCardList = new List<int>();

        for (int i = 0; i < cardLength; i++)
        {
            int cardId = cardIdList_[i];
            MCardObject cardObj = SysMaster.GetCardObject(cardId);
            // A card is kept only when its master album_flag equals exactly 1.
            bool albumFlag = cardObj.album_flag == 1 ? true : false;
            int cardBloom = cardObj.bloom;

            if (!albumFlag)
            {
                // In Master mode a hidden bloom-1 card is replaced by a bloom-2 card of its group
                // that has album_flag 1, when one exists. Example: bloom-1 card 201 with
                // album_flag 0 and master bloom-2 card 202 of the same group with album_flag 1
                // leave 202 appended and 201 removed.
                if (getCardData_ == GetCardData.Master && cardBloom == 1)
                {
                    int bloomCardId = getsumBloom02Group(cardId);
                    if (bloomCardId != -1)
                    {
                        cardIdList_.Add(bloomCardId);
                    }
                }
                tmpUnlockAlbumCardList.Add(cardId);
            }
        }

        // RemoveAll drops every occurrence of each hidden id from the caller's list, and that same
        // list object is returned, not a copy.
        cardIdList_.RemoveAll(tmpUnlockAlbumCardList.Contains);

        return cardIdList_;
    }

    /// <summary>
    /// カードの開花グループチェック
    /// </summary>
    /// <returns>The sumbloom02 group.</returns>
    /// <param name="bloom01CardId_">Bloom01 card identifier.</param>
    private static int getsumBloom02Group(int bloom01CardId_)
    {
        // Scans the master table in stored order and returns the first card whose bloom group
        // matches bloom01CardId_, whose bloom is 2 and whose album_flag is 1. It returns -1 when
        // no card qualifies.
        int cardBloom01Group = SysMaster.GetCardObject(bloom01CardId_).bloom_group_id;

        for (int i = SysMaster.Instance.m_card.Length, j = 0; j < i; j++)
        {
            MCardObject cardObj = SysMaster.Instance.m_card[j];
            int cardId = cardObj.card_id;
            int cardBloomGroup = cardObj.bloom_group_id;
            int cardBloom = cardObj.bloom;
            bool albumFlag = cardObj.album_flag == 1 ? true : false;
            if (cardBloom01Group == cardBloomGroup && cardBloom == 2 && albumFlag)
            {
                return cardId;
            }
        }

        return -1;
    }

    /// <summary>
    /// マスターケース
    /// </summary>
    /// <param name="mAlbumListBloom01_">M album list bloom01.</param>
    /// <param name="uCardId_">U card identifier.</param>
    private static void uBloom02Func(ref List<int> mAlbumListBloom01_, int uCardId_)
    {
        // Every same-group entry is overwritten with uCardId_ when it has no user album object or
        // its get_type is 2; entries with another get_type stay. The loop does not stop at the
        // first match, and the list never grows.
        int uLength = mAlbumListBloom01_.Count;
        int uCardBloomGroup = SysMaster.GetCardObject(uCardId_).bloom_group_id;

        for (int uI = 0; uI < uLength; uI++)
        {
            int tmpID = mAlbumListBloom01_[uI];
            UCardAlbumObject tmpAlbumObj = SysUser.GetCardAlbumObject(tmpID);
            int tmpGroupId = SysMaster.GetCardObject(tmpID).bloom_group_id;

            if (uCardBloomGroup == tmpGroupId)
            {
                if (tmpAlbumObj != null)
                {
                    int tmpTypeInt = tmpAlbumObj.get_type;
                    if (tmpTypeInt == 2)
                    {
                        mAlbumListBloom01_[uI] = uCardId_;
                    }
                }
                else
                {
                    mAlbumListBloom01_[uI] = uCardId_;
                }
            }
        }
    }

    /// <summary>
    /// ユーザーから取得したカードの情報を前に持ってくる
    /// </summary>
    /// <returns>The type conparison. 0=入れ替えあり -1 = 入れ替えなし</returns>
    /// <param name="uAlbumListBloom01_">Album list bloom01.</param>
    /// <param name="cardBloom02_">Card bloom02.</param>
    private static int getTypeConparison(ref List<int> uAlbumListBloom01_, int cardBloom02_)
    {
        // Only the first entry sharing the bloom-2 card's bloom group is examined, and 0 is
        // returned once it is found, replaced or not. The pair of get_type values (entry, bloom-2
        // card) decides: (1,1), (2,1) and (2,2) replace the entry with cardBloom02_, while (1,2)
        // or any other values leave it.
        int uBloomLength = uAlbumListBloom01_.Count;

        int uBloom02Type = SysUser.GetCardAlbumObject(cardBloom02_).get_type;

        int uBloom02Group = SysMaster.GetCardObject(cardBloom02_).bloom_group_id;

        for (int i = 0; i < uBloomLength; i++)
        {
            int uAlbumTmpId = uAlbumListBloom01_[i];

            int uAlbumTypeLong = SysUser.GetCardAlbumObject(uAlbumTmpId).get_type;

            int tmpBloom01_1Group = SysMaster.GetCardObject(uAlbumTmpId).bloom_group_id;

            if (tmpBloom01_1Group == uBloom02Group)
            {
                if (uAlbumTypeLong == 2 && uBloom02Type == 2)
                {
                    uAlbumListBloom01_[i] = cardBloom02_;
                }
                else if (uAlbumTypeLong == 1 && uBloom02Type == 2)
                {
                    return 0;
                }
                else if (uAlbumTypeLong == 1 && uBloom02Type == 1)
                {
                    uAlbumListBloom01_[i] = cardBloom02_;
                }
                else if (uAlbumTypeLong == 2)
                {
                    if (uBloom02Type == 1 || uBloom02Type == 2)
                    {
                        uAlbumListBloom01_[i] = cardBloom02_;
                    }
                }
                return 0;

            }
        }
        return -1;
    }

    /// <summary>
    /// カードグループID
    /// </summary>
    /// <returns>The sum group identifier.</returns>
    /// <param name="mAlbumListBloom01_">M album list bloom01.</param>
    /// <param name="uCardId_">U card identifier.</param>
    private static int sumGroupId(List<int> mAlbumListBloom01_, int uCardId_)
    {
        // Returns the index of the first entry sharing uCardId_'s bloom group, or -1; the caller
        // then overwrites that index or appends.
        for (int tmpInt = mAlbumListBloom01_.Count, i = 0; i < tmpInt; i++)
        {
            int tmpMAlbumInt = mAlbumListBloom01_[i];
            int uCardGroupInt = SysMaster.GetCardObject(uCardId_).bloom_group_id;
            int mAlbumCardGroupInt = SysMaster.GetCardObject(tmpMAlbumInt).bloom_group_id;

            if (uCardGroupInt == mAlbumCardGroupInt)
            {
                return i;
            }
        }

        return -1;
    }

    #endregion


    #region Field static private

    /// <summary>
    /// Keys for the TeamType album sort, paired by position with m_teamOrderTypeArray, so both
    /// arrays keep five entries. Rarity is the one descending key.
    /// </summary>
    private static SortType[] m_teamSortTypeArray = new SortType[]
    {
        SortType.TeamType,
        SortType.CharaId,
        SortType.Rarity,
        SortType.BloomGroup,
        SortType.CardId
    };

    private static OrderType[] m_teamOrderTypeArray = new OrderType[]
    {
        OrderType.Ascending,
        OrderType.Ascending,
        OrderType.Descending,
        OrderType.Ascending,
        OrderType.Ascending
    };

    /// <summary>
    /// Keys for the Rarity album sort, paired by position with the four ascending entries of
    /// m_rarityOrderTypeArray.
    /// </summary>
    private static SortType[] m_raritySortTypeArray = new SortType[]
    {
        SortType.Rarity,
        SortType.CharaId,
        SortType.BloomGroup,
        SortType.CardId
    };

    private static OrderType[] m_rarityOrderTypeArray = new OrderType[]
    {
        OrderType.Ascending,
        OrderType.Ascending,
        OrderType.Ascending,
        OrderType.Ascending
    };

    /// <summary>
    /// Keys for the AttrType album sort, paired by position with m_attrOrderTypeArray; as in the
    /// team preset, only rarity is descending.
    /// </summary>
    private static SortType[] m_attrSortTypeArray = new SortType[]
    {
        SortType.AttrType,
        SortType.CharaId,
        SortType.Rarity,
        SortType.BloomGroup,
        SortType.CardId
    };

    private static OrderType[] m_attrOrderTypeArray = new OrderType[]
    {
        OrderType.Ascending,
        OrderType.Ascending,
        OrderType.Descending,
        OrderType.Ascending,
        OrderType.Ascending
    };

    #endregion

}
