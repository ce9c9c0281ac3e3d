namespace Comm.Core.Api.Info.Low.Response.Card.Selftraining.Exp
{
	/// <summary>
	/// Experience given by a training material; decimals come as strings.
	/// </summary>
	public class ExpObject
	{
		public string attr_bonus { set; get; }
		public System.Collections.Generic.Dictionary<int, int> basic_val { set; get; }
		public System.Collections.Generic.Dictionary<int, string> carry_exp_coefficient { set; get; }
		public System.Collections.Generic.Dictionary<int, int> exclusive { set; get; }
		public Comm.Core.Api.Info.Low.Response.Card.Selftraining.Exp.ResultBonus.ResultBonusObject result_bonus { set; get; }
	}
}
