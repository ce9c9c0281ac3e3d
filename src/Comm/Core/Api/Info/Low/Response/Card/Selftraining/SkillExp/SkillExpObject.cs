namespace Comm.Core.Api.Info.Low.Response.Card.Selftraining.SkillExp
{
	/// <summary>
	/// Skill experience given by a training material.
	/// </summary>
	public class SkillExpObject
	{
		public System.Collections.Generic.Dictionary<int, int> exclusive { set; get; }
		public System.Collections.Generic.Dictionary<int, int> rarity_coefficient { set; get; }
		public Comm.Core.Api.Info.Low.Response.Card.Selftraining.SkillExp.ResultBonus.ResultBonusObject result_bonus { set; get; }
	}
}
