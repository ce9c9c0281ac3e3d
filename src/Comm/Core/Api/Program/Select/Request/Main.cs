/*
 * Switches program by sending its integer ID.
 */
namespace Comm.Core.Api.Program.Select.Request
{
	public class Main			// 切替プログラムAPI
	{
		//	プログラムＩＤ
		public int program_id { set; get; }
	}
}
