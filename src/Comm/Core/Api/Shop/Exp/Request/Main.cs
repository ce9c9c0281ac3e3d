namespace Comm.Core.Api.Shop.Exp.Request
{
	/// <summary>
	/// count is how many of the item are used.
	/// </summary>
	public class Main			// EXP交換API
	{
		//	消費種別
		public int consume_type { set; get; }

		//	対象ＩＤ
		public int id { set; get; }

		//	使用個数
		public int count { set; get; }
	}
}
