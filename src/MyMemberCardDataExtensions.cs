/*
 * Keeps a list of member card wrappers in step with raw card objects, and reads data back out of
 * it. Adding turns each raw card into a wrapper and sets its gray-out state through the
 * MemberCardDataManager singleton. Batch adds, removals and updates then call
 * CheckSumBloomGroupCardList over the whole list. Sorting goes through raw cards and
 * CardSortFilterManager, then builds new wrappers. The gray-out query picks one precomputed flag
 * per card, based on the member scene's current jump, list and tab types.
 */
using System.Collections.Generic;
using System.Linq;
using Comm.Core.Api.GenericObjects.User.UCard;
using Comm.Core.Api.GenericObjects.Master.MEventBoostCard;

public static class MyMemberCardDataExtensions
{
    //--------------
    //  Add
    //--------------
    /// <summary>追加 : complement</summary>
    public static void Add(this List<MemberCardDataManager.MemberCardData> memberCardDataList_, UCardObject uCardObject_)
    {
        // The wrapper kept is whatever ConvertMemberCardData returns, not necessarily the instance
        // created here. Unlike the array and list overloads, this one makes no
        // CheckSumBloomGroupCardList call afterwards.
        var memberCardData = new MemberCardDataManager.MemberCardData();
        memberCardData = memberCardData.ConvertMemberCardData(uCardObject_);
        memberCardDataList_.Add(memberCardData);

        // Gray-out state is worked out for the new wrapper only after it has been added to the
        // list.
        MonoSingleton<MemberCardDataManager>.Instance.GrayedOutMain(memberCardData);
    }

    /// <summary>追加 : complement</summary>
    public static void Add(this List<MemberCardDataManager.MemberCardData> memberCardDataList_, UCardObject[] uCardObjects_)
    {
        // An empty array adds nothing but still leads to the checksum pass below.
        int cardCount = uCardObjects_.Length;
        for (int i = 0; i < cardCount; i++)
        {
            var memberCardData = new MemberCardDataManager.MemberCardData();
            memberCardData = memberCardData.ConvertMemberCardData(uCardObjects_[i]);
            memberCardDataList_.Add(memberCardData);

            MonoSingleton<MemberCardDataManager>.Instance.GrayedOutMain(memberCardData);
        }

        // Runs once, after every card is in, over the whole list, including wrappers that were
        // there before this call.
        MonoSingleton<MemberCardDataManager>.Instance.CheckSumBloomGroupCardList(memberCardDataList_);
    }

    /// <summary>追加 : complement</summary>
    public static void Add(this List<MemberCardDataManager.MemberCardData> memberCardDataList_, List<UCardObject> uCardObjList_)
    {
        // Same flow as the array overload: convert, add, gray out each card, then one checksum
        // pass over the full list.
        int cardCount = uCardObjList_.Count;
        for (int i = 0; i < cardCount; i++)
        {
            var memberCardData = new MemberCardDataManager.MemberCardData();
            memberCardData = memberCardData.ConvertMemberCardData(uCardObjList_[i]);
            memberCardDataList_.Add(memberCardData);

            MonoSingleton<MemberCardDataManager>.Instance.GrayedOutMain(memberCardData);
        }

        MonoSingleton<MemberCardDataManager>.Instance.CheckSumBloomGroupCardList(memberCardDataList_);
    }


    //--------------
    //  Remove
    //--------------
    /// <summary>削除</summary>
    public static void Remove(this List<MemberCardDataManager.MemberCardData> memberCardDataList_, long cardNum_)
    {
        // The count is read once. That is enough because the loop exits right after the first
        // removal, so the shrunken list is never indexed with the old count.
        int cardCount = memberCardDataList_.Count;
        for (int i = 0; i < cardCount; i++)
        {
            var memberCardData = memberCardDataList_[i];
            // Only the first wrapper with a matching CardNo is removed; later duplicates stay in
            // the list.
            if (cardNum_ == memberCardData.CardNo)
            {
                memberCardDataList_.Remove(memberCardData);
                break;
            }
        }

        MonoSingleton<MemberCardDataManager>.Instance.CheckSumBloomGroupCardList(memberCardDataList_);
    }

    /// <summary>削除</summary>
    public static void Remove(this List<MemberCardDataManager.MemberCardData> memberCardDataList_, List<long> cardNumList_)
    {
        // Each number removes at most one wrapper, the first one Find returns. Numbers with no
        // match are skipped. A number listed twice removes two wrappers with that CardNo, if two
        // exist.
        int paramValueCount = cardNumList_.Count;
        for (int i = 0; i < paramValueCount; i++)
        {
            var removeCardData = memberCardDataList_.Find(x => x.CardNo == cardNumList_[i]);
            if (removeCardData != null)
            {
                memberCardDataList_.Remove(removeCardData);
            }
        }

        MonoSingleton<MemberCardDataManager>.Instance.CheckSumBloomGroupCardList(memberCardDataList_);
    }

    /// <summary>削除</summary>
    public static void Remove(this List<MemberCardDataManager.MemberCardData> memberCardDataList_, List<UCardObject> uCardObjList_)
    {
        int uCardObjCount = uCardObjList_.Count;
        for (int i = 0; i < uCardObjCount; i++)
        {
            // Null entries in the input are skipped. Matching here uses the raw card's card_no
            // rather than the wrapper's CardNo.
            var target = uCardObjList_[i] == null ? null : memberCardDataList_.Find(x => x.uCardObj.card_no == uCardObjList_[i].card_no);
            if (target != null)
            {
                memberCardDataList_.Remove(target);
            }
        }

        MonoSingleton<MemberCardDataManager>.Instance.CheckSumBloomGroupCardList(memberCardDataList_);
    }


    //--------------
    //  Update
    //--------------
    /// <summary>情報更新</summary>
    public static void Update(this List<MemberCardDataManager.MemberCardData> memberCardDataList_, List<long?> cardNumList_)
    {
        // Each entry is compared with CardNo as a nullable, so a null entry matches no wrapper.
        // Only the first wrapper per number is refreshed.
        int cardCount = cardNumList_.Count;
        for (int i = 0; i < cardCount; i++)
        {
            var target = memberCardDataList_.Find(x => x.CardNo == cardNumList_[i]);
            if (target != null)
            {
                // The return value is ignored. Any refresh happens through what
                // ConvertMemberCardData changes on target itself, working from the raw card the
                // wrapper already holds.
                target.ConvertMemberCardData(target.uCardObj);

                // Gray-out state is recomputed after the conversion, so it reflects the refreshed
                // data.
                MonoSingleton<MemberCardDataManager>.Instance.GrayedOutMain(target);
            }
        }

        MonoSingleton<MemberCardDataManager>.Instance.CheckSumBloomGroupCardList(memberCardDataList_);
    }

    /// <summary>情報更新</summary>
    public static void Update(this List<MemberCardDataManager.MemberCardData> memberCardDataList_, List<long> cardNumList_)
    {
        // Same as the nullable overload, with plain numbers: only the first match per number is
        // refreshed and re-grayed.
        int cardCount = cardNumList_.Count;
        for (int i = 0; i < cardCount; i++)
        {
            var target = memberCardDataList_.Find(x => x.CardNo == cardNumList_[i]);
            if (target != null)
            {
                target.ConvertMemberCardData(target.uCardObj);

                MonoSingleton<MemberCardDataManager>.Instance.GrayedOutMain(target);
            }
        }

        MonoSingleton<MemberCardDataManager>.Instance.CheckSumBloomGroupCardList(memberCardDataList_);
    }

    /// <summary>情報更新</summary>
    public static void Update(this List<MemberCardDataManager.MemberCardData> memberCardDataList_, UCardObject uCardObj_)
    {
        // There is no break, so every wrapper whose raw card_no matches is refreshed from the
        // supplied card, not only the first.
        int cardCount = memberCardDataList_.Count;
        for (int i = 0; i < cardCount; i++)
        {
            var memberCardData = memberCardDataList_[i];
            if (uCardObj_.card_no == memberCardData.uCardObj.card_no)
            {
                // Unlike the number-based overloads, the new data comes from uCardObj_, not from
                // the wrapper's current raw card.
                memberCardData.ConvertMemberCardData(uCardObj_);

                MonoSingleton<MemberCardDataManager>.Instance.GrayedOutMain(memberCardData);
            }
        }

        MonoSingleton<MemberCardDataManager>.Instance.CheckSumBloomGroupCardList(memberCardDataList_);
    }


    ///--------------
    ///  Get
    ///--------------
    /// <summary>カードデータの取得</summary>
    public static MemberCardDataManager.MemberCardData GetCardData(this List<MemberCardDataManager.MemberCardData> memberCardDataList_, UCardObject uCardObj_)
    {
        // Returns the first wrapper whose raw card_no matches, or null when none does, including
        // for an empty list.
        int cardCount = memberCardDataList_.Count;
        for (int i = 0; i < cardCount; i++)
        {
            if (uCardObj_.card_no == memberCardDataList_[i].uCardObj.card_no)
            {
                return memberCardDataList_[i];
            }
        }
        return null;
    }

    /// <summary>カードNo.リストの取得</summary>
    public static List<long> GetCardNoList(this List<MemberCardDataManager.MemberCardData> memberCardDataList_)
    {
        // List order is kept and duplicate numbers are not merged.
        var targetList = new List<long>();
        int paramValueCount = memberCardDataList_.Count;
        for (int i = 0; i < paramValueCount; i++)
        {
            targetList.Add(memberCardDataList_[i].CardNo);
        }

        return targetList;
    }

    /// <summary>カードNo.リストの取得</summary>
    public static List<long> GetCardNoList(this List<UCardObject> uCardObjList_)
    {
        var targetList = new List<long>();
        int paramValueCount = uCardObjList_.Count;
        for (int i = 0; i < paramValueCount; i++)
        {
            // Every entry must be non-null here. GetUCardObjExcludeNull can remove nulls first.
            targetList.Add(uCardObjList_[i].card_no);
        }

        return targetList;
    }

    /// <summary>カードリストの取得</summary>
    public static List<UCardObject> GetUCardObjList(this List<MemberCardDataManager.MemberCardData> memberCardDataList_)
    {
        // Returns the wrappers' raw card references in list order. It is the input that the Sort
        // overloads pass to the sort/filter manager.
        var targetList = new List<UCardObject>();
        int cardCount = memberCardDataList_.Count;
        for (int i = 0; i < cardCount; i++)
        {
            targetList.Add(memberCardDataList_[i].uCardObj);
        }

        return targetList;
    }

    /// <summary> nullを除いたカードリストの取得 </summary>
    public static List<UCardObject> GetUCardObjExcludeNull (this List<UCardObject> uCardObjList_) 
    {
        var targetList = new List<UCardObject>();
        int cardCount = uCardObjList_.Count;
        for (int i = 0; i < cardCount; i++)
        {
            // Order of the remaining cards is kept. An all-null or empty input gives an empty
            // list.
            if( uCardObjList_[i] != null )
            {
                targetList.Add( uCardObjList_[i] );
            }
        }

        return targetList;
    }

    //--------------
    //　ソート
    //--------------
    /// <summary>ソート</summary>
    public static List<MemberCardDataManager.MemberCardData> Sort(this List<MemberCardDataManager.MemberCardData> memberCardDataList_, SortFilterCommon.OrderType orderType_, SortFilterCommon.SortType sortType_, SortFilterCommon.FilterData filterData_)
    {
        // The initial empty list is replaced by the manager's result. The boost list comes from
        // the MemberManager singleton instead of the caller.
        var newUCardObjList = new List<UCardObject>();
        newUCardObjList = CardSortFilterManager.SortFilter(memberCardDataList_.GetUCardObjList(), orderType_, sortType_, filterData_, MonoSingleton<MemberManager>.Instance.MEventBoostObjList, false);

        var newmemberCardDataList = new List<MemberCardDataManager.MemberCardData>();
        // The array Add overload converts and grays out each sorted card, then runs the checksum
        // on this new list. So the result holds new wrappers, not the original entries, and the
        // input list is not changed here.
        newmemberCardDataList.Add(newUCardObjList.ToArray());

        return newmemberCardDataList;
    }

    /// <summary>ソート</summary>
    public static List<MemberCardDataManager.MemberCardData> Sort(this List<MemberCardDataManager.MemberCardData> memberCardDataList_, List<SortFilterCommon.OrderType> orderTypeList_, List<SortFilterCommon.SortType> sortTypelist_, SortFilterCommon.FilterData filterData_, List<MEventBoostCardObject> boostCardList_ = null)
    {
        var newUCardObjList = new List<UCardObject>();
        // The boost list is whatever the caller passes and defaults to null. The order and sort
        // types come as lists.
        newUCardObjList = CardSortFilterManager.SortFilter(memberCardDataList_.GetUCardObjList(), orderTypeList_, sortTypelist_, filterData_, boostCardList_, false);

        var newmemberCardDataList = new List<MemberCardDataManager.MemberCardData>();
        newmemberCardDataList.Add(newUCardObjList.ToArray());

        return newmemberCardDataList;
    }
    
    //--------------
    //　グレーアウト判定
    //--------------
    /// <summary>グレーアウト対象のカードリストの取得</summary>
    public static List<UCardObject> GetGrayedOutList(this List<MemberCardDataManager.MemberCardData> memberCardDataList_)
    {
        // A card is returned only when the flag chosen for the current scene state is true. Any
        // case not handled leaves the flag false.
        var targertList = new List<UCardObject>();
        int cardCount = memberCardDataList_.Count;
        for (int i = 0; i < cardCount; i++)
        {
            bool grayedOutFlag = false;
            var memberCardData = memberCardDataList_[i];
            // The scene state is read again for each card, although nothing in the loop changes
            // it.
            switch (AppScene<AppSceneMember>.Instance.CurrentJumpType)
            {
                case AppSceneMember.Jump.Top:
                case AppSceneMember.Jump.Unit:
                {
                    // For Top and Unit the method leaves on the first card, with the list still
                    // empty, so no card is ever grayed out in these modes.
                    return targertList;
                }

                case AppSceneMember.Jump.LevelUp:
                {
                    grayedOutFlag = memberCardData.grayedOutData.levelUpPertner;
                    break;
                }

                case AppSceneMember.Jump.ParamUp:
                {
                    grayedOutFlag = memberCardData.grayedOutData.paramUp;
                    break;
                }

                case AppSceneMember.Jump.Evolution:
                {
                    grayedOutFlag = memberCardData.grayedOutData.evolutionPertner;
                    break;
                }

                case AppSceneMember.Jump.List:
                {
                    // List types other than LevelUp and Evolution leave the flag false.
                    switch (AppScene<AppSceneMember>.Instance.listType)
                    {
                        case AppSceneMember.ListType.LevelUp:
                        {
                            grayedOutFlag = memberCardData.grayedOutData.levelUpBase;
                            break;
                        }
    
                        case AppSceneMember.ListType.Evolution:
                        {
                            grayedOutFlag = memberCardData.grayedOutData.evolutionBase;
                            break;
                        }
                    }
                    break;
                }

                case AppSceneMember.Jump.TabList:
                {
                    switch (AppScene<AppSceneMember>.Instance.CurrentTabListType)
                    {
                        // The Member tab never grays out a card; only the Storage tab reads a
                        // flag.
                        case AppSceneMember.TabListType.Member:
                        {
                            break;
                        }
    
                        case AppSceneMember.TabListType.Storage:
                        {
                            grayedOutFlag = memberCardData.grayedOutData.listStorage;
                            break;
                        }
                    }
                    break;
                }

                case AppSceneMember.Jump.Sale:
                {
                    grayedOutFlag = memberCardData.grayedOutData.sale;
                    break;
                }

                // The Storage jump, like any jump type not listed here, grays out nothing.
                case AppSceneMember.Jump.Storage:
                {
                    break;
                }
            }

            if (grayedOutFlag)
            {
                // The raw card is collected, not the wrapper.
                targertList.Add(memberCardData.uCardObj);
            }
        }

        return targertList;
    }
}
