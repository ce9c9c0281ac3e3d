/*
 * Holds the id, name id and explanation id of one skill_link entry.
 */
namespace Comm.Core.Api.GenericObjects.Master.MSkillLink
{
    public class MSkillLinkObject
    {
		public MSkillLinkObject(){}
		public int skill_link_id { get; set; }
		public int skill_link_name_id { get; set; }
		public int skill_link_explanation_id { get; set; }
    }
}
