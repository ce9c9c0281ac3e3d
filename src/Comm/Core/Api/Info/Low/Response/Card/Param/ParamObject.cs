namespace Comm.Core.Api.Info.Low.Response.Card.Param
{
	/// <summary>
	/// Level and intimacy caps and level growth, keyed by rarity.
	/// </summary>
	public class ParamObject
	{
		public System.Collections.Generic.Dictionary<int, int> level_max { set; get; }
		public System.Collections.Generic.Dictionary<int, int> intimacy_max { set; get; }
		public System.Collections.Generic.Dictionary<int, int> levelup_param_add { set; get; }
		public Comm.Core.Api.Info.Low.Response.Card.Param.LevelupExp.LevelupExpObject levelup_exp { set; get; }
	}
}
