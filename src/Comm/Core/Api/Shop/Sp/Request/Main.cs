namespace Comm.Core.Api.Shop.Sp.Request
{
	/// <summary>
	/// What the recovery spends: the consume type, the item id and the count.
	/// </summary>
	public class Main
	{
		public int consume_type { set; get; }
		public int? id { set; get; }
		public int count { set; get; }
	}
}
