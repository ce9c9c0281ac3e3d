/*
 * Holds the id, name id and explanation id of one skill_adlib entry.
 */
namespace Comm.Core.Api.GenericObjects.Master.MSkillAdlib
{
    public class MSkillAdlibObject
    {
		public MSkillAdlibObject(){}
		public int skill_adlib_id { get; set; }
		public int skill_adlib_name_id { get; set; }
		public int skill_adlib_explanation_id { get; set; }
    }
}
