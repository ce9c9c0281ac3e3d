namespace Comm.Core.Api.Transfer.Change.Request
{
	/// <summary>
	/// task_rookie_flag is 1 when sent from the confirmation, unset when sent from the publication.
	/// </summary>
	public class Main
	{
		public int task_rookie_flag { set; get; }
	}
}
