/*
 * Reply envelope with status and error fields only; unlike most Root types here it has no body
 * property, so no payload can be read from it.
 */
namespace Comm.Core.Api.Friend.Listread.Response
{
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
	}
}
