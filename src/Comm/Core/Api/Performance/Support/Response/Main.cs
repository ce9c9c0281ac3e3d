/*
 * Two friend lists sharing one element type: supporting friends and guest performer friends.
 */
namespace Comm.Core.Api.Performance.Support.Response
{
	public class Main
	{
		//	応援フレンドリスト
		public Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[] friend_list { set; get; }

		//	客演フレンドリスト
		public Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[] guest_list { set; get; }
	}
}
