namespace Comm.Core.Api.Info.Low.Response.Card.Sales
{
	/// <summary>
	/// Sale price tables, keyed by rarity.
	/// </summary>
	public class SalesObject
	{
		public System.Collections.Generic.Dictionary<int, int> basic_val { set; get; }
		public System.Collections.Generic.Dictionary<int, int> level_coefficient { set; get; }
		public System.Collections.Generic.Dictionary<int, int> exclusive { set; get; }
	}
}
