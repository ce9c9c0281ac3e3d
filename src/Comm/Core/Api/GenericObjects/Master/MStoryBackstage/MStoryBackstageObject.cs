/*
 * Links a backstage_id to a chara_id, with an op_date kept as a raw string.
 */
namespace Comm.Core.Api.GenericObjects.Master.MStoryBackstage
{
    public class MStoryBackstageObject
    {
		public MStoryBackstageObject(){}
		public int backstage_id { get; set; }
		public int chara_id { get; set; }
		public string op_date { get; set; }
    }
}
