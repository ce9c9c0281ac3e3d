/*
 * Maps a story_open_id and act_id to a story_open_rank; all three read 0 when unset.
 */
namespace Comm.Core.Api.GenericObjects.Master.MStoryOpen
{
    public class MStoryOpenObject
    {
		public MStoryOpenObject(){}
		public int story_open_id { get; set; }
		public int act_id { get; set; }
		public int story_open_rank { get; set; }
    }
}
