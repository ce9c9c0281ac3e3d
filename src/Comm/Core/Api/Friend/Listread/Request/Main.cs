/*
 * Request body sending the friend list date as a string.
 */
namespace Comm.Core.Api.Friend.Listread.Request
{
	public class Main
	{
		public Main() { }

		public string friend_list_date { get; set; }
	}
}
