namespace Comm.Core.Api.Task.Limited.Request
{
	/// <summary>
	/// Tasks whose rewards are received.
	/// </summary>
	public class Main
	{
		public int[] task_limited_id_list { set; get; }
	}
}
