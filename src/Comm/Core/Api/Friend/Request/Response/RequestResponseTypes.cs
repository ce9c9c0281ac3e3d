/*
 * Reply to sending a friend request: the shared Root envelope wraps a Main body with the friend
 * list and its date string, the outgoing request list and the item save info.
 */
using Comm.Core.Api.GenericObjects.Others.FriendList;
using Comm.Core.Api.GenericObjects.Others.ItemSaveInfo;

namespace Comm.Core.Api.Friend.Request.Response
{
	public class Main
	{
		public Main() { }

		public string friend_list_date { get; set; }
		public Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[] friend_list { get; set; }
		/// <summary>
		/// Uses the same entry type as the friend list, so the two arrays can be handled by the
		/// same code.
		/// </summary>
		public Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[] friend_request_list { get; set; }
		public Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject item_save_info { get; set; }
	}
	public class Root
	{
		public Root() { }

		public int status_code { get; set; }
		public string reason_phrase { get; set; }
		public string execute_date { get; set; }
		public string dialog_message { get; set; }
		public string exception_file { get; set; }
		public int exception_line { get; set; }
		public string error_message { get; set; }
		public Main body { get; set; }
	}
}
