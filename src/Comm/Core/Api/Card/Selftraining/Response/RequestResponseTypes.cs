/*
 * Reply to self training: the shared Root envelope wraps a Main body with an int great success
 * flag and the item save info.
 */
using Comm.Core.Api.GenericObjects.Others.ItemSaveInfo;

namespace Comm.Core.Api.Card.Selftraining.Response
{
	public class Main
	{
		public Main() { }

		/// <summary>
		/// An int rather than a bool, and it defaults to 0 when not set.
		/// </summary>
		public int great_success_flag { get; set; }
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
