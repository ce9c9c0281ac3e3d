/*
 * Holds one card of a friend's favorite deck: card_id, level, star level, specialtraining and
 * intimacy, all ints.
 */
namespace Comm.Core.Api.GenericObjects.Others.FriendList.DeckFavorite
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
