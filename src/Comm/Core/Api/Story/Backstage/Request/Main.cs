namespace Comm.Core.Api.Story.Backstage.Request
{
	/// <summary>
	/// Names the backstage episode that has been read.
	/// </summary>
	public class Main
	{
		public int backstage_id { set; get; }
		public int backstage_episode_id { set; get; }
	}
}
