namespace Comm.Core.Api.Voice.Read.Request
{
	/// <summary>
	/// The voice ids the player has now heard.
	/// </summary>
	public class Main
	{
		public int[] voice_id_list { set; get; }
	}
}
