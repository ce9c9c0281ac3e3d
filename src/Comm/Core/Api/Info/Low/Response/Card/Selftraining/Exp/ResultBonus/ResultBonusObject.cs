namespace Comm.Core.Api.Info.Low.Response.Card.Selftraining.Exp.ResultBonus
{
	/// <summary>
	/// Experience factors of the training results, as decimal strings.
	/// </summary>
	public class ResultBonusObject
	{
		public string great { set; get; }
		public string normal { set; get; }
	}
}
