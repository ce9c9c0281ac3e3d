/*
 * Identifies the outing to retire from by its program, outing and spot IDs.
 */
namespace Comm.Core.Api.Outing.Retire.Request
{
	public class Main			// 野外イベントリタイアAPI
	{
		//	プログラムＩＤ
		public int program_id { set; get; }

		//	野外ＩＤ
		public int outing_id { set; get; }

		//	スポットＩＤ
		public int spot_id { set; get; }
	}
}
