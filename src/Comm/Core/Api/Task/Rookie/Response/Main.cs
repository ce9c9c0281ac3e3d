namespace Comm.Core.Api.Task.Rookie.Response
{
	/// <summary>
	/// task_rookie_all_achievement is the reward for clearing every rookie task.
	/// </summary>
	public class Main
	{
		public Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject task_rookie_all_achievement { set; get; }
		public Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject item_save_info { set; get; }
	}
}
