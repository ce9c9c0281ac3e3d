namespace Comm.Core.Api.Title.Reward.Request
{
	/// <summary>
	/// Title whose reward is received.
	/// </summary>
	public class Main
	{
		public int title_id { set; get; }
	}
}
