/*
 * Holds one ranking border as an event_id and a reward id, with a nullable long event_point.
 */
namespace Comm.Core.Api.GenericObjects.Others.RankingBorderInfo
{
    public class RankingBorderInfoObject
    {
		public RankingBorderInfoObject(){}
		public int event_id { get; set; }
		public int event_ranking_reward_id { get; set; }
		public long? event_point { get; set; }
    }
}
