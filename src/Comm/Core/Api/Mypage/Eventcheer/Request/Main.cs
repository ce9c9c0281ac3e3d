namespace Comm.Core.Api.Mypage.Eventcheer.Request
{
	/// <summary>
	/// Event whose cheer ranking is asked for.
	/// </summary>
	public class Main
	{
		public int event_id { set; get; }
	}
}
