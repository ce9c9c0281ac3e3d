/*
 * Request body with an event id, a chara id and a cheer point amount held as uint, so it can never
 * be negative.
 */
namespace Comm.Core.Api.Cheer.Vote.Request
{
	public class Main
	{
		public Main() { }

		public int event_id { get; set; }
		public int chara_id { get; set; }
		public uint cheer_point { get; set; }
	}
}
