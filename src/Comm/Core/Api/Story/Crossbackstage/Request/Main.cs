namespace Comm.Core.Api.Story.Crossbackstage.Request
{
	/// <summary>
	/// Names the cross backstage story that has been read.
	/// </summary>
	public class Main
	{
		public int cross_backstage_id { set; get; }
	}
}
