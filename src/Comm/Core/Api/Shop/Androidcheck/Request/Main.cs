/*
 * Asks for a token for one product, given by its integer ID.
 */
namespace Comm.Core.Api.Shop.Androidcheck.Request
{
	public class Main			// Androidトークン更新API
	{
		//	商品ＩＤ
		public int product_id { set; get; }
	}
}
