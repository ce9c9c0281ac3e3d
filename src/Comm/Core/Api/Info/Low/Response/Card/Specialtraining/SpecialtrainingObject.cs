namespace Comm.Core.Api.Info.Low.Response.Card.Specialtraining
{
	/// <summary>
	/// Parameters added and coins spent by special training, keyed by rarity.
	/// </summary>
	public class SpecialtrainingObject
	{
		public System.Collections.Generic.Dictionary<int, int> add_parameter { set; get; }
		public System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, int>> consume_coin { set; get; }
	}
}
