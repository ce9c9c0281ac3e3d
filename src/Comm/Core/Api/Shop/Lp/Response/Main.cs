/*
 * Reply body of the Lp recovery; holds only the item save info.
 */
namespace Comm.Core.Api.Shop.Lp.Response
{
	public class Main
	{
		public Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject item_save_info { set; get; }
	}
}
