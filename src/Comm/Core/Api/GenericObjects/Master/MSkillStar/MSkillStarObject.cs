/*
 * Holds the id, name id and explanation id of one skill_star entry.
 */
namespace Comm.Core.Api.GenericObjects.Master.MSkillStar
{
    public class MSkillStarObject
    {
		public MSkillStarObject(){}
		public int skill_star_id { get; set; }
		public int skill_star_name_id { get; set; }
		public int skill_star_explanation_id { get; set; }
    }
}
