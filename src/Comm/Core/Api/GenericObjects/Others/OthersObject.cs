/*
 * Groups the Others types into one container: an item event info root, a save info block, friend
 * and ranking arrays, ranking borders and a box item list. Note that box_item_list is a single
 * BoxItemListObject, not an array.
 */
namespace Comm.Core.Api.GenericObjects.Others
{
    public class OthersObject
    {
		public OthersObject(){}
		public Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject item_event_info_root { get; set; }
		public Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject item_save_info { get; set; }
		public Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[] friend_list { get; set; }
		public Comm.Core.Api.GenericObjects.Others.BoxItemList.BoxItemListObject box_item_list { get; set; }
		public Comm.Core.Api.GenericObjects.Others.RankingBorderInfo.RankingBorderInfoObject[] ranking_border_info { get; set; }
		public Comm.Core.Api.GenericObjects.Others.RankingList.RankingListObject[] ranking_list { get; set; }
    }
}
