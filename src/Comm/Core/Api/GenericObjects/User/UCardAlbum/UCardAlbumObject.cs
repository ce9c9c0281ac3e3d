/*
 * Records a card_id in the album with its get_type and a new_flag.
 */
namespace Comm.Core.Api.GenericObjects.User.UCardAlbum
{
    public class UCardAlbumObject
    {
		public UCardAlbumObject(){}
		public int card_id { get; set; }
		public int get_type { get; set; }
		public int new_flag { get; set; }
    }
}
