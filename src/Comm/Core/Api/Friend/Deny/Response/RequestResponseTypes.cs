/*
 * Reply to denying friend requests: the shared Root envelope wraps a Main body with the updated
 * accept list and its date string.
 */
using Comm.Core.Api.GenericObjects.Others.FriendList;

namespace Comm.Core.Api.Friend.Deny.Response
{
	public class Main
	{
		public Main() { }

		public string friend_accept_list_date { get; set; }
		public Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[] friend_accept_list { get; set; }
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
