/*
 * Reply to the performance deck call: the shared Root envelope of status and error fields wraps a
 * Main body holding the resulting generic user deck objects.
 */
using Comm.Core.Api.GenericObjects.User.UDeckPerformance;

namespace Comm.Core.Api.Deck.Performance.Response
{
	public class Main
	{
		public Main() { }

		/// <summary>
		/// This generic type is the same one the etude start request and reply carry.
		/// </summary>
		public Comm.Core.Api.GenericObjects.User.UDeckPerformance.UDeckPerformanceObject[] u_deck_performance { get; set; }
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
