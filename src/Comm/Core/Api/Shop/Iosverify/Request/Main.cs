namespace Comm.Core.Api.Shop.Iosverify.Request
{
	/// <summary>
	/// The receipt, sent unchanged for the server to check.
	/// </summary>
	public class Main
	{
		public string receipt { set; get; }
	}
}
