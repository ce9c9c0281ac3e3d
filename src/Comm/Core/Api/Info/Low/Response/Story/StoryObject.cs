namespace Comm.Core.Api.Info.Low.Response.Story
{
	/// <summary>
	/// Story progress sent with the low-frequency info.
	/// </summary>
	public class StoryObject
	{
		public Comm.Core.Api.Info.Low.Response.Story.Last.LastObject[] last { set; get; }
	}
}
