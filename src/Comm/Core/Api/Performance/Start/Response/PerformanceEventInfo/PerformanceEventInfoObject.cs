/*
 * Program and performance IDs of the performance just run; unlike the outing counterpart, there is
 * no spot ID.
 */
namespace Comm.Core.Api.Performance.Start.Response.PerformanceEventInfo
{
	public class PerformanceEventInfoObject
	{
		//	プログラムＩＤ
		public int program_id { set; get; }

		//	パフォーマンスＩＤ
		public int performance_id { set; get; }
	}
}
