/*
 * Total count of special login bonuses received, as a non-nullable int.
 */
namespace Comm.Core.Api.Mypage.Mypage.Response.ULoginbonusSpecial
{
	public class ULoginbonusSpecialObject
	{
		//	限定SPログインボーナス累計受取数
		public int loginbonus_count { set; get; }
	}
}
