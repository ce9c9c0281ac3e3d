/*
 * Request and response shapes for reading illustration album entries: the request sends a list of
 * album ids, and the response returns per-user album records inside a status envelope.
 */
namespace Comm.Core.Api.Illustalbum.Read.Request
{
    public class Main
    {
        public int[] illust_album_id_list { get; set; }
    }
}
namespace Comm.Core.Api.Illustalbum.Read.Response
{
    public class Main
    {
        public Comm.Core.Api.GenericObjects.User.UIllustAlbum.UIllustAlbumObject[] u_illust_album { get; set; }
    }
    public class Root
    {
        public int status_code { get; set; }
        public string reason_phrase { get; set; }
        public string execute_date { get; set; }
        public string dialog_message { get; set; }
        public string exception_file { get; set; }
        public int exception_line { get; set; }
        public string error_message { get; set; }
        /// <summary>
        /// body is a reference and stays null unless it is set, so check it before reading
        /// u_illust_album.
        /// </summary>
        public Main body { get; set; }
    }
}
