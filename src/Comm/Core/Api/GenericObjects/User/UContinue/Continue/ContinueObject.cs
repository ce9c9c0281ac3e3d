/*
 * Holds the nullable ids of a program, a lesson and a used deck number.
 */
namespace Comm.Core.Api.GenericObjects.User.UContinue.Continue
{
    public class ContinueObject
    {
		public ContinueObject(){}
		public int? program_id { get; set; }
		public int? lesson_id { get; set; }
		public int? use_deck_no { get; set; }
    }
}
