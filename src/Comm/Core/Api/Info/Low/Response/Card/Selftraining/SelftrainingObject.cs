/*
 * Bundles three self-training tables: experience gained, skill experience gained, and coin cost,
 * each held in its own object.
 */
namespace Comm.Core.Api.Info.Low.Response.Card.Selftraining
{
	/// <summary>
	/// Tables of card training.
	/// </summary>
	public class SelftrainingObject
	{
		public Comm.Core.Api.Info.Low.Response.Card.Selftraining.Exp.ExpObject exp { set; get; }
		public Comm.Core.Api.Info.Low.Response.Card.Selftraining.SkillExp.SkillExpObject skill_exp { set; get; }
		public Comm.Core.Api.Info.Low.Response.Card.Selftraining.CoinCoefficient.CoinCoefficientObject coin_coefficient { set; get; }
	}
}
