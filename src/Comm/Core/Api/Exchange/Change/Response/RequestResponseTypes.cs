/*
 * Reply to an exchange: the shared Root envelope wraps a Main body with the item save info and the
 * exchange reward as an item event info block.
 */
using Comm.Core.Api.GenericObjects.Others.ItemSaveInfo;
using Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot;

namespace Comm.Core.Api.Exchange.Change.Response
{
	public class Main
	{
		public Main() { }

		public Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject item_save_info { get; set; }
		/// <summary>
		/// Uses the same block type as the etude and friend flower rewards.
		/// </summary>
		public Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject exchange_reward { get; set; }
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
