/*
 * Holds the same three nullable ints as ContinueObject, but as a separate type.
 */
namespace Comm.Core.Api.GenericObjects.User.UContinue.ContinueMain
{
    public class ContinueMainObject
    {
		public ContinueMainObject(){}
		public int? program_id { get; set; }
		public int? lesson_id { get; set; }
		public int? use_deck_no { get; set; }
    }
}
