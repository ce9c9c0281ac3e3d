namespace Comm.Core.Api.Info.Friend.Request
{
	/// <summary>
	/// all_flag 1 asks for every list; 0 only for the guest list.
	/// </summary>
	public class Main
	{
		public int all_flag { set; get; }
	}
}
