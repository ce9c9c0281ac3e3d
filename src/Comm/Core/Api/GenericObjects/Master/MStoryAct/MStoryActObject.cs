/*
 * Pairs an act_id with a section_id; both read 0 when unset.
 */
namespace Comm.Core.Api.GenericObjects.Master.MStoryAct
{
    public class MStoryActObject
    {
		public MStoryActObject(){}
		public int act_id { get; set; }
		public int section_id { get; set; }
    }
}
