/*
 * Reply to the lock call: the shared Root envelope wraps a Main body that has a hash string and
 * the item save info.
 */
using Comm.Core.Api.GenericObjects.Others.ItemSaveInfo;

namespace Comm.Core.Api.Card.Lock.Response
{
	public class Main
	{
		public Main() { }

		/// <summary>
		/// Kept as an opaque string; nothing in these types interprets it.
		/// </summary>
		public string hash { get; set; }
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
