/*
 * Program, outing and spot IDs of the outing just played, the same three IDs as the start request.
 */
namespace Comm.Core.Api.Outing.Start.Response.OutingEventInfo
{
	public class OutingEventInfoObject
	{
		//	プログラムＩＤ
		public int program_id { set; get; }

		//	野外ＩＤ
		public int outing_id { set; get; }

		//	スポットＩＤ
		public int spot_id { set; get; }
	}
}
