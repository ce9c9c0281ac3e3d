namespace Comm.Core.Api.Theater.Start.Request
{
	/// <summary>
	/// The theater to play and the one deck cast for it.
	/// </summary>
	public class Main
	{
		public int program_id { set; get; }
		public int theater_id { set; get; }
		public Comm.Core.Api.GenericObjects.User.UDeckTheater.UDeckTheaterObject[] u_deck_theater { set; get; }
	}
}
