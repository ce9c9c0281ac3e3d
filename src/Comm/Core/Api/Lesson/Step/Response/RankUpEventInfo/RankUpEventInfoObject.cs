/*
 * Open flags that a rank-up raises during a lesson step, each held as an int.
 */
namespace Comm.Core.Api.Lesson.Step.Response.RankUpEventInfo
{
	public class RankUpEventInfoObject
	{
		public int story_open_flag { set; get; }
		public int program_open_flag { set; get; }
		public int spot_open_flag { set; get; }
		public int friend_open_flag { set; get; }
	}
}
