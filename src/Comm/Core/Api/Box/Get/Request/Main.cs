/*
 * Request body holding an array of box numbers.
 */
namespace Comm.Core.Api.Box.Get.Request
{
	public class Main
	{
		public Main()
		{}

		public long[] box_no_list { get; set; }
	}
}
