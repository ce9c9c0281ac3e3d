namespace Comm.Core.Api.Work.Start.Request
{
	/// <summary>
	/// Names the work spot to start.
	/// </summary>
	public class Main
	{
		public int workarea_id { set; get; }
		public int workspot_id { set; get; }
	}
}
