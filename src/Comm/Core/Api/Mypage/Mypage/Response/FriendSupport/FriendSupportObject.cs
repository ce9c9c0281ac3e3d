/*
 * Holds a single integer friend affection point, the same shape as the flower counterpart.
 */
namespace Comm.Core.Api.Mypage.Mypage.Response.FriendSupport
{
	public class FriendSupportObject
	{
		//	フレンド愛情度
		public int friend_point { set; get; }
	}
}
