/*
 * Sends how many slots to add to the card holding maximum.
 */
namespace Comm.Core.Api.Shop.Cardmax.Request
{
	public class Main			// 持ちカードマックス拡張API
	{
		//	持ちカードマックス拡張数
		public int open_card_max_count { set; get; }
	}
}
