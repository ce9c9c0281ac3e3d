namespace Comm.Core.Api.Story.Campbackstage.Response
{
	/// <summary>
	/// First-read reward and the updated save info.
	/// </summary>
	public class Main
	{
		public Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject story_first_read { set; get; }
		public Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject item_save_info { set; get; }
	}
}
