namespace Comm.Core.Api.Theater.Start.Response
{
	/// <summary>
	/// Theater result: rewards, event points, the saved deck and the updated save info.
	/// </summary>
	public class Main
	{
		public Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject theater_first_clear { set; get; }
		public Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject event_point_achievement { set; get; }
		public int? boost_event_point { set; get; }
		public Comm.Core.Api.GenericObjects.User.UDeckTheater.UDeckTheaterObject[] u_deck_theater { set; get; }
		public Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject item_save_info { set; get; }
	}
}
