/*
 * Holds a single integer friend affection point value.
 */
namespace Comm.Core.Api.Mypage.Mypage.Response.FriendFlower
{
	public class FriendFlowerObject
	{
		//	フレンド愛情度
		public int friend_point { set; get; }
	}
}
