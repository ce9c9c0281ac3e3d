/*
 * Holds one card of a friend's performance deck with the same five int fields as the favorite deck
 * card.
 */
namespace Comm.Core.Api.GenericObjects.Others.FriendList.DeckPerformance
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
