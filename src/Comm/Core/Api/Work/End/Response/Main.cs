namespace Comm.Core.Api.Work.End.Response
{
	/// <summary>
	/// Work result: rewards, the work characters and the updated save info.
	/// </summary>
	public class Main
	{
		public int injustice_flag { set; get; }
		public Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject work_first_clear { set; get; }
		public Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject work_clear { set; get; }
		public Comm.Core.Api.GenericObjects.User.UWorkspotChara.UWorkspotCharaObject[] u_workspot_chara { set; get; }
		public Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject item_save_info { set; get; }
	}
}
