namespace Comm.Core.Api.Info.Low.Response.Card.Selftraining.SkillExp.ResultBonus
{
	/// <summary>
	/// Skill experience factors of the training results; the client reads none.
	/// </summary>
	public class ResultBonusObject
	{
	}
}
