/*
 * Wraps the LP recovery reply. The status and error fields sit beside body, whose Main carries
 * only the updated item_save_info.
 */
namespace Comm.Core.Api.Shop.Lp.Response
{
	/// <summary>
	/// Envelope for the LP recovery API.
	/// </summary>
	public class Root
	{
		public int status_code { set; get; }
		public string reason_phrase { set; get; }
		public string execute_date { set; get; }
		public string dialog_message { set; get; }
		public string exception_file { set; get; }
		public int exception_line { set; get; }
		public string error_message { set; get; }

		public Main body { set; get; }
	}
}
