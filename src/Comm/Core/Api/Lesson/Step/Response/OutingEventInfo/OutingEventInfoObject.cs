namespace Comm.Core.Api.Lesson.Step.Response.OutingEventInfo
{
	/// <summary>
	/// The outing the step has raised.
	/// </summary>
	public class OutingEventInfoObject
	{
		public int program_id { set; get; }
		public int outing_id { set; get; }
		public int spot_id { set; get; }
	}
}
