/*
 * Holds one card of a ranked player's performance deck as five int fields.
 */
namespace Comm.Core.Api.GenericObjects.Others.RankingList.DeckPerformance
{
    public class DeckPerformanceObject
    {
		public DeckPerformanceObject(){}
		public int card_id { get; set; }
		public int card_level { get; set; }
		public int star_level { get; set; }
		public int specialtraining { get; set; }
		public int intimacy { get; set; }
    }
}
