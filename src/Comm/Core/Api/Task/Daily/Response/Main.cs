namespace Comm.Core.Api.Task.Daily.Response
{
	/// <summary>
	/// Body of the task reward reply.
	/// </summary>
	public class Main
	{
		public Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject item_save_info { set; get; }
	}
}
