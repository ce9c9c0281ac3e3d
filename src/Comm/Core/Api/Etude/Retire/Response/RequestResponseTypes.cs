/*
 * Reply to retiring an etude: the shared Root envelope of status and error fields wraps a Main
 * body carrying only the item save info.
 */
using Comm.Core.Api.GenericObjects.Others.ItemSaveInfo;

namespace Comm.Core.Api.Etude.Retire.Response
{
	public class Main
	{
		public Main() { }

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
