namespace Comm.Core.Api.Lesson.Step.Response.EtudeEventInfo
{
	/// <summary>
	/// The etude the step has raised.
	/// </summary>
	public class EtudeEventInfoObject
	{
		public int program_id { set; get; }
		public int etude_id { set; get; }
	}
}
