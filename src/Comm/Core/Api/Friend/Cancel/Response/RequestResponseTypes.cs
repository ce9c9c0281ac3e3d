/*
 * Reply to cancelling friend requests: the shared Root envelope wraps a Main body with the request
 * list, the friend list with its date string, and a partial failure flag.
 */
using Comm.Core.Api.GenericObjects.Others.FriendList;

namespace Comm.Core.Api.Friend.Cancel.Response
{
	public class Main
	{
		public Main() { }

		public Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[] friend_request_list { get; set; }
		public string friend_list_date { get; set; }
		public Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[] friend_list { get; set; }
		/// <summary>
		/// An int flag that reads as 0 when unset.
		/// </summary>
		public int partial_failure_flag { get; set; }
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
