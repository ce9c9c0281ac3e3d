namespace Comm.Core.Api.Lesson.Step.Response.Mission
{
	/// <summary>
	/// Lesson mission state after the step.
	/// </summary>
	public class MissionObject
	{
	}
}
