namespace Comm.Core.Api.Info.Low.Response.Performance
{
	/// <summary>
	/// Performance settings.
	/// </summary>
	public class PerformanceObject
	{
		public int add_training_card_appear { set; get; }
	}
}
