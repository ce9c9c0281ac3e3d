/*
 * Request body with a single public id held as an unsigned int.
 */
namespace Comm.Core.Api.Friend.Search.Request
{
	public class Main
	{
		public Main() { }

		public uint public_id { get; set; }
	}
}
