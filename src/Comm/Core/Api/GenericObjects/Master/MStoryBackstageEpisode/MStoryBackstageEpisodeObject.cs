/*
 * Holds one backstage episode: its backstage and episode ids, a name id, a card_id and the
 * backstage_open_intimacy value as an int.
 */
namespace Comm.Core.Api.GenericObjects.Master.MStoryBackstageEpisode
{
    public class MStoryBackstageEpisodeObject
    {
		public MStoryBackstageEpisodeObject(){}
		public int backstage_id { get; set; }
		public int backstage_episode_id { get; set; }
		public int backstage_episode_name_id { get; set; }
		public int card_id { get; set; }
		public int backstage_open_intimacy { get; set; }
    }
}
