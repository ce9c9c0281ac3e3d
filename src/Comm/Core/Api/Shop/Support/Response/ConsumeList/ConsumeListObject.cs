namespace Comm.Core.Api.Shop.Support.Response.ConsumeList
{
	/// <summary>
	/// One use of gems; option_name_id is absent when the use names no option.
	/// </summary>
	public class ConsumeListObject
	{
		public string in_date { set; get; }
		public int consume_message_id { set; get; }
		public int? option_name_id { set; get; }
		public uint num { set; get; }
	}
}
