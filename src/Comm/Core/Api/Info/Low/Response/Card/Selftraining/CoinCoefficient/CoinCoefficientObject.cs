namespace Comm.Core.Api.Info.Low.Response.Card.Selftraining.CoinCoefficient
{
	/// <summary>
	/// Coins spent by training; coefficient is a decimal string.
	/// </summary>
	public class CoinCoefficientObject
	{
		public string coefficient { set; get; }
		public System.Collections.Generic.Dictionary<int, int> card { set; get; }
		public System.Collections.Generic.Dictionary<int, int> exclusive { set; get; }
	}
}
