/*
 * Envelope for the iOS purchase check reply; unlike the verify envelope it has no body, only
 * status and error fields.
 */
namespace Comm.Core.Api.Shop.Ioscheck.Response
{
	public class Root
	{
		public int status_code { set; get; }
		public string reason_phrase { set; get; }
		public string execute_date { set; get; }
		public string dialog_message { set; get; }
		public string exception_file { set; get; }
		public int exception_line { set; get; }
		public string error_message { set; get; }
	}
}
