/*
 * Request body for this call: nine int flag properties with a parameterless constructor, filled
 * and read by property name.
 */
namespace Comm.Core.Api.Announce.Down.Request
{
	public class Main
	{
		public Main()
		{}

		public int title_flag { get; set; }
		public int task_rookie_flag { get; set; }
		public int task_flag { get; set; }
		public int event_finish_flag { get; set; }
		public int event_reward_receipt_flag { get; set; }
		public int review_tutorial_flag { get; set; }
		public int story_open_flag { get; set; }
		public int change_item_flag { get; set; }
		public int rank_replace_flag { get; set; }
	}
}
