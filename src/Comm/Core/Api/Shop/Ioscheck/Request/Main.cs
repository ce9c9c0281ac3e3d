namespace Comm.Core.Api.Shop.Ioscheck.Request
{
	/// <summary>
	/// Product to check before an iOS purchase.
	/// </summary>
	public class Main
	{
		public int product_id { set; get; }
	}
}
