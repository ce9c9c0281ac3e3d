/*
 * Request body sending the accept list date as a string.
 */
namespace Comm.Core.Api.Friend.Acceptlistread.Request
{
	public class Main
	{
		public Main() { }

		public string friend_accept_list_date { get; set; }
	}
}
