/*
 * Body of the friend info reply: four player lists sharing one element type.
 */
namespace Comm.Core.Api.Info.Friend.Response
{
	/// <summary>
	/// The list dates tell when each list last changed.
	/// </summary>
	public class Main
	{
		public Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[] friend_list { set; get; }
		public string friend_list_date { set; get; }
		/// <summary>
		/// The request and guest lists have no date beside them, unlike the friend and accept
		/// lists.
		/// </summary>
		public Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[] friend_request_list { set; get; }
		public Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[] friend_accept_list { set; get; }
		public string friend_accept_list_date { set; get; }
		public Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[] guest_list { set; get; }
	}
}
