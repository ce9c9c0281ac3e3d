namespace Comm.Core.Api.Music.Read.Request
{
	/// <summary>
	/// The music ids the player has now seen.
	/// </summary>
	public class Main
	{
		public int[] music_id_list { set; get; }
	}
}
