namespace Comm.Core.Api.Transfer.Snschange.Response
{
	/// <summary>
	/// Link state after the link.
	/// </summary>
	public class Main
	{
		public Comm.Core.Api.Transfer.Snschange.Response.User.UserObject user { set; get; }
		public Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject item_save_info { set; get; }
	}
}
