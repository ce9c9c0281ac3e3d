namespace Comm.Core.Api.Story.Main.Request
{
	/// <summary>
	/// Names the main story episode that has been read.
	/// </summary>
	public class Main
	{
		public int act_id { set; get; }
		public int episode_id { set; get; }
	}
}
