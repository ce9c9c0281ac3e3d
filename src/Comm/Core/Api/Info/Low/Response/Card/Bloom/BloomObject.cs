namespace Comm.Core.Api.Info.Low.Response.Card.Bloom
{
	/// <summary>
	/// Levels added and coins spent per bloom stage, keyed by rarity.
	/// </summary>
	public class BloomObject
	{
		public System.Collections.Generic.Dictionary<int, int> add_level { set; get; }
		public System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, int>> consume_coin { set; get; }
	}
}
