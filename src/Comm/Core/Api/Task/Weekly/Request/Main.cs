namespace Comm.Core.Api.Task.Weekly.Request
{
	/// <summary>
	/// Tasks whose rewards are received.
	/// </summary>
	public class Main
	{
		public int[] task_weekly_id_list { set; get; }
	}
}
