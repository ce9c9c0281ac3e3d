namespace Comm.Core.Api.Task.Daily.Request
{
	/// <summary>
	/// Tasks whose rewards are received.
	/// </summary>
	public class Main
	{
		public int[] task_daily_id_list { set; get; }
	}
}
