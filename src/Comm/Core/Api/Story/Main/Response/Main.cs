namespace Comm.Core.Api.Story.Main.Response
{
	/// <summary>
	/// First-read reward, the updated save info, unlocked illustrations and the cleared section.
	/// </summary>
	public class Main
	{
		public Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject story_first_read { set; get; }
		public Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject item_save_info { set; get; }
		public Comm.Core.Api.GenericObjects.User.UIllustAlbum.UIllustAlbumObject[] u_illust_album { set; get; }
		public Comm.Core.Api.Story.Main.Response.User.UserObject user { set; get; }
	}
}
