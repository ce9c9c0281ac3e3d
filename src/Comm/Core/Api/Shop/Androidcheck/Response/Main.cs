/*
 * Returns a single token string.
 */
namespace Comm.Core.Api.Shop.Androidcheck.Response
{
	public class Main			// Androidトークン更新API
	{
		//	トークン
		public string token { set; get; }
	}
}
