namespace Comm.Core.Api.Story.Campbackstage.Request
{
	/// <summary>
	/// Names the camp backstage story that has been read.
	/// </summary>
	public class Main
	{
		public int camp_backstage_id { set; get; }
	}
}
