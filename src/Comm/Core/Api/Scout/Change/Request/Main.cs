namespace Comm.Core.Api.Scout.Change.Request
{
	/// <summary>
	/// card_id names the card to change, and item_id the item used.
	/// </summary>
	public class Main			// スカウト抽選範囲変更API
	{
		//	スカウトＩＤ
		public int scout_id { set; get; }

		//	カードＩＤ 抽選変更対象のカードを指定
		public int card_id { set; get; }

		//	アイテムＩＤ
		public int item_id { set; get; }
	}
}
