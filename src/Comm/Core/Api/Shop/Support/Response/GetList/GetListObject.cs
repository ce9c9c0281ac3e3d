namespace Comm.Core.Api.Shop.Support.Response.GetList
{
	/// <summary>
	/// One purchase of gems.
	/// </summary>
	public class GetListObject
	{
		public string in_date { set; get; }
		public uint price { set; get; }
		public uint num { set; get; }
	}
}
