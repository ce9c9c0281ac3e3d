/*
 * Request body naming a single target player id as an unsigned int.
 */
namespace Comm.Core.Api.Friend.Request.Request
{
	public class Main
	{
		public Main() { }

		public uint target_player_id { get; set; }
	}
}
