namespace Comm.Core.Api.Mypage.Eventmypage.Request
{
	/// <summary>
	/// Event whose page is asked for.
	/// </summary>
	public class Main
	{
		public int event_id { set; get; }
	}
}
