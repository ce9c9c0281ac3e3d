/*
 * Holds one camp backstage entry with name id, card_id, an op_date string and an int sample_flag
 * rather than a bool.
 */
namespace Comm.Core.Api.GenericObjects.Master.MStoryCampBackstage
{
    public class MStoryCampBackstageObject
    {
		public MStoryCampBackstageObject(){}
		public int camp_backstage_id { get; set; }
		public int camp_backstage_name_id { get; set; }
		public int card_id { get; set; }
		public string op_date { get; set; }
		public int sample_flag { get; set; }
    }
}
