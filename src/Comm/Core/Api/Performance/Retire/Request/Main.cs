/*
 * Identifies the performance to retire from by its program and performance IDs.
 */
namespace Comm.Core.Api.Performance.Retire.Request
{
	public class Main			// パフォーマンスリタイアAPI
	{
		//	プログラムＩＤ
		public int program_id { set; get; }

		//	パフォーマンスＩＤ
		public int performance_id { set; get; }
	}
}
