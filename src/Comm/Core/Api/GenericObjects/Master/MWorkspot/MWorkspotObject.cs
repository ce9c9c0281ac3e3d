/*
 * Holds one work spot inside a workarea, with its open rank, a standby_time int and a random
 * reward in the shared item-event type.
 */
namespace Comm.Core.Api.GenericObjects.Master.MWorkspot
{
    public class MWorkspotObject
    {
		public MWorkspotObject(){}
		public int workarea_id { get; set; }
		public int workspot_id { get; set; }
		public int workspot_name_id { get; set; }
		public int spot_open_rank { get; set; }
		public int standby_time { get; set; }
		public Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject random_reward_item { get; set; }
    }
}
