/*
 * Holds one special skill link with name and explanation ids, a program_id it refers to, and an
 * end date kept as a string.
 */
namespace Comm.Core.Api.GenericObjects.Master.MSkillLinkSpecial
{
    public class MSkillLinkSpecialObject
    {
		public MSkillLinkSpecialObject(){}
		public int skill_link_special_id { get; set; }
		public int skill_link_special_name_id { get; set; }
		public int skill_link_special_explanation_id { get; set; }
		public int program_id { get; set; }
		public string ed_date { get; set; }
    }
}
