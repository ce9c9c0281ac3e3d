/*
 * Holds one favorite deck with a name and six card_no slots.
 */
namespace Comm.Core.Api.GenericObjects.User.UDeckFavorite
{
    public class UDeckFavoriteObject
    {
		public UDeckFavoriteObject(){}
		public int deck_no { get; set; }
		public string deck_name { get; set; }
		/// <summary>
		/// Only this first slot is a plain long, so when unset it reads 0, not null like slots 2 to
		/// 6.
		/// </summary>
		public long card_no_1 { get; set; }
		public long? card_no_2 { get; set; }
		public long? card_no_3 { get; set; }
		public long? card_no_4 { get; set; }
		public long? card_no_5 { get; set; }
		public long? card_no_6 { get; set; }
    }
}
