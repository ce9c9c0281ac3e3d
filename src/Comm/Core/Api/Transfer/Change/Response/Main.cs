namespace Comm.Core.Api.Transfer.Change.Response
{
	/// <summary>
	/// The issued transfer code.
	/// </summary>
	public class Main
	{
		public Comm.Core.Api.Transfer.Change.Response.User.UserObject user { set; get; }
		public Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject item_save_info { set; get; }
	}
}
