/*
 * Request body carrying lesson deck entries as an array, one object per deck.
 */
using Comm.Core.Api.Deck.Lesson.Request.DeckLesson;

namespace Comm.Core.Api.Deck.Lesson.Request
{
	public class Main
	{
		public Main() { }

		public Comm.Core.Api.Deck.Lesson.Request.DeckLesson.DeckLessonObject[] deck_lesson { get; set; }
	}
}
