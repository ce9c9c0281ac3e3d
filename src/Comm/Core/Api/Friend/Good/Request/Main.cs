/*
 * Request body listing target player ids as unsigned ints.
 */
namespace Comm.Core.Api.Friend.Good.Request
{
	public class Main
	{
		public Main() { }

		public uint[] target_player_id_list { get; set; }
	}
}
