/*
 * Holds one title background: a prefab_id and two strings naming the queue sheet and the voice to
 * play.
 */
namespace Comm.Core.Api.GenericObjects.Master.MTitleBackground
{
    public class MTitleBackgroundObject
    {
		public MTitleBackgroundObject(){}
		public int title_background_id { get; set; }
		public int prefab_id { get; set; }
		public string queue_sheet_name { get; set; }
		public string voice_name { get; set; }
    }
}
