/*
 * Request body naming an exchange id and an int count.
 */
namespace Comm.Core.Api.Exchange.Change.Request
{
	public class Main
	{
		public Main() { }

		public int exchange_id { get; set; }
		public int count { get; set; }
	}
}
