namespace Comm.Core.Api.Shop.Support.Response
{
	/// <summary>
	/// Gem history: what was bought and what was spent.
	/// </summary>
	public class Main
	{
		public Comm.Core.Api.Shop.Support.Response.GetList.GetListObject[] get_list { set; get; }
		public Comm.Core.Api.Shop.Support.Response.ConsumeList.ConsumeListObject[] consume_list { set; get; }
	}
}
