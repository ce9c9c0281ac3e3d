/*
 * Request body naming a program id and an etude id, both as ints.
 */
namespace Comm.Core.Api.Etude.Retire.Request
{
	public class Main
	{
		public Main() { }

		public int program_id { get; set; }
		public int etude_id { get; set; }
	}
}
