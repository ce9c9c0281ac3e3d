/*
 * Sends the automatic card lock setting as an int.
 */
namespace Comm.Core.Api.Option.Update.Request
{
	public class Main			// オプション更新API
	{
		//	カード自動ロックフラグ
		public int auto_card_lock_bit { set; get; }
	}
}
