/*
 * Sorts and filters the user's owned cards, identified either by card number (long) or by
 * UCardObject, through the SortFilterCommon members ParamSetting, FilterSetting and
 * CompareCardParam. A number list defaults to every card_no in SysUser.Instance.u_card, while
 * UCardObject lists must always be supplied. Each public entry point calls OnInit and
 * CreateSortTypeList before sorting, except the single-key Rarity paths. There raritySortFilter
 * sets its own keys, groups entries by card id, orders the groups and hands back CardParam entries
 * that the caller maps to numbers or objects.
 */
using System;
using System.Collections.Generic;
using Comm.Core.Api.GenericObjects.Master.MCard;
using Comm.Core.Api.GenericObjects.User.UCard;

public class CardSortFilterManager : SortFilterCommon
{
    #region Method static private


    /// <summary>
    /// ソートとフィルタ
    /// </summary>
    /// <returns>The filter.</returns>
    /// <param name="filterData_">Filter data.</param>
    /// <param name="boostCardObjList_">Boost card object list.</param>
    /// <param name="isBoostParam_">If set to <c>true</c> is boost parameter.</param>
    /// <param name="cardNum_">Card number.</param>
    private static List<long> sortFilter(
        FilterDataBase filterData_, 
        List<Comm.Core.Api.GenericObjects.Master.MEventBoostCard.MEventBoostCardObject> boostCardObjList_, bool isBoostParam_,
        List<long> cardNum_ = null)
    {
        List<long> retCardNumList = new List<long>();
        List<CardParam> retCardParamList = new List<CardParam>();

        // With no cardNum_, every card the user holds is taken in u_card order. A supplied list is
        // copied with AddRange, so the caller's list is left as it was.
        if (cardNum_ == null)
        {
            for (int i = SysUser.Instance.u_card.Length, lp = 0; lp < i; lp++)
            {
                retCardNumList.Add(SysUser.Instance.u_card[lp].card_no);
            }
        }
        else
        {
            retCardNumList.AddRange(cardNum_);
        }

        // ParamSetting<long> builds CardParam entries from card numbers, passing the boost list
        // and flag through, and FilterSetting narrows them by filterData_.
        retCardParamList = ParamSetting<long>(retCardNumList, boostCardObjList_, isBoostParam_);
        retCardParamList = FilterSetting(retCardParamList, filterData_);

        // Sorts with the keys the public caller set just before; results are read back through
        // each entry's cardNo in that order.
        retCardParamList.Sort(CompareCardParam);
        int retCardParamListCount = retCardParamList.Count;

        retCardNumList = new List<long>();
        for (int i = 0; i < retCardParamListCount; i++)
        {
            retCardNumList.Add(retCardParamList[i].cardNo);
        }

        return retCardNumList;
    }

    /// <summary>
    /// ソートとフィルタ
    /// </summary>
    /// <returns>The filter.</returns>
    /// <param name="filterData_">Filter data.</param>
    /// <param name="boostCardObjList_">Boost card object list.</param>
    /// <param name="isBoostParam_">If set to <c>true</c> is boost parameter.</param>
    /// <param name="uCardObjList_">UCard object list.</param>
    private static List<UCardObject> sortFilter(
        FilterDataBase filterData_, 
        List<Comm.Core.Api.GenericObjects.Master.MEventBoostCard.MEventBoostCardObject> boostCardObjList_, bool isBoostParam_,
        List<UCardObject> uCardObjList_)
    {
        List<UCardObject> retCardParamList = new List<UCardObject>();
        List<CardParam> tmpCardParamList = new List<CardParam>();

        // This overload follows the same pipeline as the number overload, but the caller's objects
        // go straight to ParamSetting and the result is read back through each entry's
        // uCardObject.
        tmpCardParamList = ParamSetting<UCardObject>(uCardObjList_, boostCardObjList_, isBoostParam_);
        tmpCardParamList = FilterSetting(tmpCardParamList, filterData_);

        tmpCardParamList.Sort(CompareCardParam);
        int tmpCardParamListCount = tmpCardParamList.Count;

        retCardParamList = new List<UCardObject>();
        for (int i = 0; i < tmpCardParamListCount; i++)
        {
            retCardParamList.Add(tmpCardParamList[i].uCardObject);
        }

        return retCardParamList;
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
    /// <param name="cardNumList_">Card number list.</param>
    public static List<long> SortFilter(
        OrderType orderType_,
        SortType sortType_,
        FilterDataBase filterData_,
        List<Comm.Core.Api.GenericObjects.Master.MEventBoostCard.MEventBoostCardObject> boostCardObjList_ = null, bool isBoostParam_ = false,
        List<long> cardNumList_ = null)
    {
        //レアリティのみg１カードIDのソート方法が違うのです。
        if (sortType_ == SortType.Rarity)
        {
            // For Rarity, the numbers are gathered as in sortFilter and converted here with
            // ParamSetting. raritySortFilter then does the filtering, both sorts and any reversal.
            List<long> retCardNumList = new List<long>();
            List<CardParam> tmpCardParamList = new List<CardParam>();

            if (cardNumList_ == null)
            {
                for (int i = SysUser.Instance.u_card.Length, lp = 0; lp < i; lp++)
                {
                    retCardNumList.Add(SysUser.Instance.u_card[lp].card_no);
                }
            }
            else
            {
                retCardNumList.AddRange(cardNumList_);
            }

            tmpCardParamList = ParamSetting<long>(retCardNumList, boostCardObjList_, isBoostParam_);
            tmpCardParamList = raritySortFilter(filterData_, orderType_, boostCardObjList_, isBoostParam_, tmpCardParamList);
            int tmpCardParamListLength = tmpCardParamList.Count;

            retCardNumList = new List<long>();
            for (int i = 0; i < tmpCardParamListLength; i++)
            {
                retCardNumList.Add(tmpCardParamList[i].cardNo);
            }

            return retCardNumList;
        }

        OnInit();
        CreateSortTypeList(sortType_, orderType_);
        return sortFilter(filterData_, boostCardObjList_, isBoostParam_, cardNumList_);
    }


    /// <summary>
    /// ソートとフィルタ
    /// </summary>
    /// <param name="orderTypeList_">Order type list.</param>
    /// <param name="sortTypeList_">Sort type list.</param>
    /// <param name="filterData_">Filter data.</param>
    /// <param name="boostCardObjList_">Boost card object list.</param>
    /// <param name="isBoostParam_">If set to <c>true</c> is boost parameter.</param>
    /// <param name="cardNumList_">Card number list.</param>
    public static List<long> SortFilter(
        List<OrderType> orderTypeList_,
        List<SortType> sortTypeList_,
        FilterDataBase filterData_,
        List<Comm.Core.Api.GenericObjects.Master.MEventBoostCard.MEventBoostCardObject> boostCardObjList_ = null, bool isBoostParam_ = false,
        List<long> cardNumList_ = null)
    {
        // With explicit key lists, a Rarity key goes through the plain one-pass sort; only the
        // single-key overloads use raritySortFilter.
        OnInit();
        CreateSortTypeList(sortTypeList_, orderTypeList_);
        return sortFilter(filterData_, boostCardObjList_, isBoostParam_, cardNumList_);
    }

    #endregion

    #region Method static public


    /// <summary>
    /// ソートとフィルタ
    /// </summary>
    /// <param name="uCardObjList_">UCard object list.</param>
    /// <param name="orderType_">Order type.</param>
    /// <param name="sortType_">Sort type.</param>
    /// <param name="filterData_">Filter data.</param>
    /// <param name="boostCardObjList_">Boost card object list.</param>
    /// <param name="isBoostParam_">If set to <c>true</c> is boost parameter.</param>
    public static List<UCardObject> SortFilter(
        List<UCardObject> uCardObjList_,
        OrderType orderType_,
        SortType sortType_,
        FilterDataBase filterData_,
        List<Comm.Core.Api.GenericObjects.Master.MEventBoostCard.MEventBoostCardObject> boostCardObjList_ = null, bool isBoostParam_ = false)
    {
        //レアリティのみg１カードIDのソート方法が違うのです。
        if (sortType_ == SortType.Rarity)
        {
            List<UCardObject> retCardNumList = new List<UCardObject>();

            // The object version of the rarity path converts the caller's objects directly, so no
            // default list is ever used.
            List<CardParam> tmpCardParamList = ParamSetting<UCardObject>(uCardObjList_, boostCardObjList_, isBoostParam_);

            tmpCardParamList = raritySortFilter(filterData_, orderType_, boostCardObjList_, isBoostParam_, tmpCardParamList);
            int tmpCardParamListLength = tmpCardParamList.Count;

            for (int i = 0; i < tmpCardParamListLength; i++)
            {
                retCardNumList.Add(tmpCardParamList[i].uCardObject);
            }

            return retCardNumList;
        }

        OnInit();
        CreateSortTypeList(sortType_, orderType_);
        return sortFilter(filterData_, boostCardObjList_, isBoostParam_, uCardObjList_);
    }


    /// <summary>
    /// ソートとフィルタ
    /// </summary>
    /// <param name="uCardObjList_">UCard object list.</param>
    /// <param name="orderTypeList_">Order type list.</param>
    /// <param name="sortTypeList_">Sort type list.</param>
    /// <param name="filterData_">Filter data.</param>
    /// <param name="boostCardObjList_">Boost card object list.</param>
    /// <param name="isBoostParam_">If set to <c>true</c> is boost parameter.</param>
    public static List<UCardObject> SortFilter(
        List<UCardObject> uCardObjList_,
        List<OrderType> orderTypeList_,
        List<SortType> sortTypeList_,
        FilterDataBase filterData_,
        List<Comm.Core.Api.GenericObjects.Master.MEventBoostCard.MEventBoostCardObject> boostCardObjList_ = null, bool isBoostParam_ = false)
    {
        // Keys come from the caller's lists in position order, and the object list is sorted
        // without any grouping by card id.
        OnInit();
        CreateSortTypeList(sortTypeList_, orderTypeList_);
        return sortFilter(filterData_, boostCardObjList_, isBoostParam_, uCardObjList_);
    }

    #endregion
    #region Method static public


    /// <summary>
    /// レアリティのソート用
    /// </summary>
    /// <returns>The sort filter.</returns>
    /// <param name="filterData_">Filter data.</param>
    /// <param name="orderType_">Order type.</param>
    /// <param name="boostCardObjList_">Boost card object list.</param>
    /// <param name="isBoostParam_">If set to <c>true</c> is boost parameter.</param>
    /// <param name="cardParamList_">Card parameter list.</param>
    private static List<CardParam> raritySortFilter(
        FilterDataBase filterData_,
        OrderType orderType_,
        List<Comm.Core.Api.GenericObjects.Master.MEventBoostCard.MEventBoostCardObject> boostCardObjList_, bool isBoostParam_,
        List<CardParam> cardParamList_ = null)
    {
        //開花カードも１カードIDとして扱われる用。
        List<SortType> tmpTroubleSortTypeList = new List<SortType> { SortType.Rarity, SortType.CardId, SortType.CardLevel };
        // First-pass keys are rarity, card id and card level, all descending. Entries with equal
        // rarity and card id become adjacent, so a run can hold several owned entries with one
        // card id but different card numbers.
        List<OrderType> tmpTroubleOrderTypeList = new List<OrderType> { OrderType.Descending, OrderType.Descending, OrderType.Descending };

        OnInit();
        CreateSortTypeList(tmpTroubleSortTypeList, tmpTroubleOrderTypeList);

        List<CardParam> retCardParamList = new List<CardParam>();

        // Filtering happens here, after the caller's ParamSetting, and the result is a new list
        // rather than a reordering of cardParamList_.
        retCardParamList = FilterSetting(cardParamList_, filterData_);

        retCardParamList.Sort(CompareCardParam);
        int retCardParamListCount = retCardParamList.Count;

        List<List<CardParam>> tmpCardParamList_2 = new List<List<CardParam>>();
        int tmpStratInt = 0;

        // Splits the sorted entries into runs of equal cardId. Example: card ids [7,7,4] close the
        // run GetRange(0,2) at i=1, and the tail step below adds GetRange(2,1), giving
        // [[7,7],[4]].
        for (int i = 0; i < retCardParamListCount - 1; i++)
        {
            if (retCardParamListCount > 1)
            {
                if (retCardParamList[i].cardId != retCardParamList[i + 1].cardId)
                {
                    tmpCardParamList_2.Add(retCardParamList.GetRange(tmpStratInt, i - tmpStratInt + 1));

                    tmpStratInt = i + 1;
                }
            }
        }

        if (retCardParamListCount != 0)
        {
            // The last run is added after the loop and only when entries exist, so every run holds
            // at least one entry.
            tmpCardParamList_2.Add(retCardParamList.GetRange(tmpStratInt, retCardParamListCount - tmpStratInt));
        }

        List<CardParam> tmpCardParamList_3 = new List<CardParam>();

        for (int i = 0; i < tmpCardParamList_2.Count; i++)
        {
            if (tmpCardParamList_2[i].Count != 0)
            {
                // Each run's first entry, the highest in first-pass order, represents the run in
                // the second sort.
                tmpCardParamList_3.Add(tmpCardParamList_2[i][0]);
            }
        }

        List<SortType> tmpSortTypeRes = new List<SortType> { SortType.Rarity, SortType.BloomCount, SortType.CardLevel, SortType.CardId };
        List<OrderType> tmpOrderTypeRes = new List<OrderType> { OrderType.Descending, OrderType.Descending, OrderType.Descending, OrderType.Descending };

        OnInit();
        // Keys are reset before the second Sort, which orders only the heads by rarity, bloom
        // count, card level and card id, all descending.
        CreateSortTypeList(tmpSortTypeRes, tmpOrderTypeRes);

        tmpCardParamList_3.Sort(CompareCardParam);

        List<CardParam> tmpCardParamList = new List<CardParam>();

        for (int i = 0; i < tmpCardParamList_3.Count; i++)
        {
            for (int l = 0; l < tmpCardParamList_2.Count; l++)
            {
                if (tmpCardParamList_2.Count != 0)
                {
                    // Each sorted head is matched to its run with ==, and the whole run is
                    // appended, so entries of one card id stay together in their first-pass order.
                    if (tmpCardParamList_3[i] == tmpCardParamList_2[l][0])
                    {
                        tmpCardParamList.AddRange(tmpCardParamList_2[l]);
                        break;
                    }
                }
            }
        }

        //レアリティは逆にしないと逆になる。
        if (orderType_ == OrderType.Ascending)
        {
            // Both passes are descending, so ascending order is made by reversing the full list,
            // which also reverses the order inside each run.
            tmpCardParamList.Reverse();
        }

        return tmpCardParamList;
    }

    #endregion
}
