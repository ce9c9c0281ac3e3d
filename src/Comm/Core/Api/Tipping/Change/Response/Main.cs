namespace Comm.Core.Api.Tipping.Change.Response
{
	/// <summary>
	/// The new tipping icons, what was won and the updated save info.
	/// </summary>
	public class Main
	{
		public int[] tipping_chara_icon_list { set; get; }
		public Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject tipping_list { set; get; }
		public Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject event_point_achievement { set; get; }
		public Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject item_save_info { set; get; }
	}
}
