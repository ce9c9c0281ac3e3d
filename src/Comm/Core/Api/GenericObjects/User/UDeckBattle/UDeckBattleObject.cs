/*
 * Holds one battle deck with a name, five nullable long card_no slots and an int main_deck_flag.
 */
namespace Comm.Core.Api.GenericObjects.User.UDeckBattle
{
    public class UDeckBattleObject
    {
		public UDeckBattleObject(){}
		public int deck_no { get; set; }
		public string deck_name { get; set; }
		/// <summary>
		/// An empty slot reads null, so a caller can tell it apart from a card_no of 0.
		/// </summary>
		public long? card_no_1 { get; set; }
		public long? card_no_2 { get; set; }
		public long? card_no_3 { get; set; }
		public long? card_no_4 { get; set; }
		public long? card_no_5 { get; set; }
		public int main_deck_flag { get; set; }
    }
}
