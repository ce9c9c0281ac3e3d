namespace Comm.Core.Api.Info.Low.Response.Card.Param.LevelupExp
{
	/// <summary>
	/// Experience needed per level, keyed by rarity.
	/// </summary>
	public class LevelupExpObject
	{
		public System.Collections.Generic.Dictionary<int, int> basic_val { set; get; }
		public System.Collections.Generic.Dictionary<int, int> level_coefficient { set; get; }
	}
}
