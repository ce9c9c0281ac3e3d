namespace Comm.Core.Api.Story.Event.Response
{
	/// <summary>
	/// First-read reward, the updated save info and unlocked illustrations.
	/// </summary>
	public class Main
	{
		public Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject story_first_read { set; get; }
		public Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject item_save_info { set; get; }
		public Comm.Core.Api.GenericObjects.User.UIllustAlbum.UIllustAlbumObject[] u_illust_album { set; get; }
	}
}
