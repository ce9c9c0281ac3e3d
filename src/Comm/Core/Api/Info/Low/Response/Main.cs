namespace Comm.Core.Api.Info.Low.Response
{
	/// <summary>
	/// low_revision tells which revision of the low-frequency data this reply holds.
	/// </summary>
	public class Main
	{
		public int low_revision { set; get; }
		public Comm.Core.Api.Info.Low.Response.Master.MasterObject master { set; get; }
		public Comm.Core.Api.Info.Low.Response.Card.CardObject card { set; get; }
		public Comm.Core.Api.Info.Low.Response.Story.StoryObject story { set; get; }
		public Comm.Core.Api.Info.Low.Response.Performance.PerformanceObject performance { set; get; }
		public Comm.Core.Api.Info.Low.Response.User.UserObject user { set; get; }
	}
}
