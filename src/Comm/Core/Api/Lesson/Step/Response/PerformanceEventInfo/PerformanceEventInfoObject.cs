namespace Comm.Core.Api.Lesson.Step.Response.PerformanceEventInfo
{
	/// <summary>
	/// The performance the step has raised.
	/// </summary>
	public class PerformanceEventInfoObject
	{
		public int program_id { set; get; }
		public int performance_id { set; get; }
	}
}
