/*
 * Holds one card of a ranked player's favorite deck as five int fields.
 */
namespace Comm.Core.Api.GenericObjects.Others.RankingList.DeckFavorite
{
    public class DeckFavoriteObject
    {
		public DeckFavoriteObject(){}
		public int card_id { get; set; }
		public int card_level { get; set; }
		public int star_level { get; set; }
		public int specialtraining { get; set; }
		public int intimacy { get; set; }
    }
}
