/*
 * Holds one event story episode: its ids, a name id, the story_open_event_point, and the bookmark
 * item and count it consumes.
 */
namespace Comm.Core.Api.GenericObjects.Master.MStoryEventEpisode
{
    public class MStoryEventEpisodeObject
    {
		public MStoryEventEpisodeObject(){}
		public int event_story_id { get; set; }
		public int event_story_episode_id { get; set; }
		public int event_story_episode_name_id { get; set; }
		public int story_open_event_point { get; set; }
		public int bookmark_item_id { get; set; }
		public int bookmark_consume_num { get; set; }
    }
}
