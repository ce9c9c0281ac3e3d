namespace Comm.Core.Api.Lesson.Start.Response
{
	/// <summary>
	/// The hash is sent back with every step of this lesson.
	/// </summary>
	public class Main
	{
		public string hash { set; get; }
		public Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject item_save_info { set; get; }
	}
}
