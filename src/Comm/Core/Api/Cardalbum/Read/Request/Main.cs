/*
 * Request body listing the card album ids to read as an int array.
 */
namespace Comm.Core.Api.Cardalbum.Read.Request
{
	public class Main
	{
		public Main() { }

		public int[] card_album_id_list { get; set; }
	}
}
