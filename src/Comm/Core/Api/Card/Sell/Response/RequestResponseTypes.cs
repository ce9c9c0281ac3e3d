/*
 * Reply to the sell call: the shared Root envelope wraps a Main body with a user object, a hash,
 * the card numbers taken out and the item save info.
 */
using Comm.Core.Api.GenericObjects.Others.ItemSaveInfo;
using Comm.Core.Api.Card.Sell.Response.User;

namespace Comm.Core.Api.Card.Sell.Response
{
	public class Main
	{
		public Main() { }

		/// <summary>
		/// Refers to the Sell-specific UserObject, whose storage count is nullable, not the Move
		/// one with a plain int.
		/// </summary>
		public Comm.Core.Api.Card.Sell.Response.User.UserObject user { get; set; }
		public string hash { get; set; }
		public long[] out_card_list { get; set; }
		public Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject item_save_info { get; set; }
	}
	public class Root
	{
		public Root() { }

		public int status_code { get; set; }
		public string reason_phrase { get; set; }
		public string execute_date { get; set; }
		public string dialog_message { get; set; }
		public string exception_file { get; set; }
		public int exception_line { get; set; }
		public string error_message { get; set; }
		public Main body { get; set; }
	}
}
