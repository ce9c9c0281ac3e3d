/*
 * Holds one story episode under an act_id, with a name id and a story_open_value.
 */
namespace Comm.Core.Api.GenericObjects.Master.MStoryEpisode
{
    public class MStoryEpisodeObject
    {
		public MStoryEpisodeObject(){}
		public int act_id { get; set; }
		public int episode_id { get; set; }
		public int episode_name_id { get; set; }
		/// <summary>
		/// This value is a long while the ids are ints, so it can exceed the int range.
		/// </summary>
		public long story_open_value { get; set; }
    }
}
