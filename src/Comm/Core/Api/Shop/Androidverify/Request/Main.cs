/*
 * Sends the purchase data and its signature as two strings.
 */
namespace Comm.Core.Api.Shop.Androidverify.Request
{
	public class Main			// AndroidポイントチャージAPI
	{
		//	purchase_data
		public string purchase_data { set; get; }

		//	signature
		public string signature { set; get; }
	}
}
