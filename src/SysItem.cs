/*
 * Item checks over raw integer ids and types. The RewardItem overload of IsLimitItem narrows to
 * consumables that have an option id, then reuses the id overload, which searches
 * ItemID.LimitArray linearly.
 */
using Comm;
using Comm.Core;
using Comm.Core.Api.GenericObjects.Others;
using Comm.Core.Api.GenericObjects.User;

public static partial class Sys
{

	/// <summary>
	/// 指定したものが制限アイテムかどうか調べる
	/// </summary>
	/// <param name="item_id"></param>
	/// <returns></returns>
	public static bool IsLimitItem( int item_id )
	{
		for( int i = 0, length = Sys.ItemID.LimitArray.Length; i < length; ++i )
		{
			int limit = Sys.ItemID.LimitArray[i];
			if( limit == item_id )
			{
				return true;
			}
		}
		return false;
	}


	/// <summary>
	/// 指定した報酬アイテムが制限アイテムかどうか調べる
	/// </summary>
	/// <param name="item"></param>
	/// <returns></returns>
	public static bool IsLimitItem( RewardItem item )
	{
		// Only ConsumeItem (100) rewards are looked up by option_id; a reward of any other type is
		// never limited, whatever its option_id holds.
		if( item.type != (int)Sys.ItemType.ConsumeItem )
		{
			return false;
		}
		
		// A consumable with no option_id has nothing to look up, so it is not limited.
		if( item.option_id == null )
		{
			return false;
		}

		return IsLimitItem( item.option_id.Value );
	}


	/// <summary>
	/// ItemTypeの整理した内容で確認を行う
	/// </summary>
	/// <param name="type"></param>
	/// <param name="checkType"></param>
	/// <returns></returns>
	public static bool CheckItemType( int type, ItemType checkType )
    {
		ItemType recID = (ItemType)type;
        bool ret = recID == checkType ? true : false;
        return ret;
    }
    /// <summary>
    /// ItemTypeの整理した内容で確認を行う・複数アイテム対応
    /// </summary>
    /// <param name="type"></param>
    /// <param name="checkTypes"></param>
    /// <returns></returns>
    public static bool CheckItemType(int type, params ItemType[] checkTypes)
    {
        // Starting at false means an empty checkTypes array returns false; otherwise the result is
        // true if type matches any listed ItemType.
        bool ret = false;
        int length = checkTypes.Length;
        for (int i = 0; i < length; i++)
        {
            ItemType checkType = checkTypes[i];
            ret = ret || CheckItemType(type, checkType);
        }
        return ret;
    }

    /// <summary>
    /// 報酬判定用
    /// </summary>
    public static bool hasReward(ItemEventInfoRoot.ItemEventInfoRootObject reward)
    {
        // False for a null root, a null item_event_info array or an empty array.
        return reward != null && reward.item_event_info != null && reward.item_event_info.Length > 0;
    }
}
