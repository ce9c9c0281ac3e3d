namespace Comm.Core.Api.Info.Low.Response.Story.Last
{
	/// <summary>
	/// The last section of an act.
	/// </summary>
	public class LastObject
	{
		public int act_id { set; get; }
		public int episode_id { set; get; }
		public int section_id { set; get; }
	}
}
