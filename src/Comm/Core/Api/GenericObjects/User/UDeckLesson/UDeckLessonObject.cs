/*
 * Holds one lesson deck with a name, five nullable long card_no slots and an int main_deck_flag.
 */
namespace Comm.Core.Api.GenericObjects.User.UDeckLesson
{
    public class UDeckLessonObject
    {
		public UDeckLessonObject(){}
		public int deck_no { get; set; }
		public string deck_name { get; set; }
		/// <summary>
		/// Empty slots read null, not 0.
		/// </summary>
		public long? card_no_1 { get; set; }
		public long? card_no_2 { get; set; }
		public long? card_no_3 { get; set; }
		public long? card_no_4 { get; set; }
		public long? card_no_5 { get; set; }
		public int main_deck_flag { get; set; }
    }
}
