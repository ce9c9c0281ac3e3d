namespace Comm.Core.Api.Work.End.Request
{
	/// <summary>
	/// The start hash and what the round earned.
	/// </summary>
	public class Main
	{
		public string hash { set; get; }
		public int workarea_id { set; get; }
		public int workspot_id { set; get; }
		public int get_coin { set; get; }
		public int get_item_count { set; get; }
	}
}
