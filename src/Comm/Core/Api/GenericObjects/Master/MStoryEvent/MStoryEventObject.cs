/*
 * Holds one event story with a name id, an int bookmark_open_flag and an op_date kept as a string.
 */
namespace Comm.Core.Api.GenericObjects.Master.MStoryEvent
{
    public class MStoryEventObject
    {
		public MStoryEventObject(){}
		public int event_story_id { get; set; }
		public int event_story_name_id { get; set; }
		public int bookmark_open_flag { get; set; }
		public string op_date { get; set; }
    }
}
