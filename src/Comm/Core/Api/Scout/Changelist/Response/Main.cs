/*
 * Returns the card IDs that may be picked as the change target.
 */
namespace Comm.Core.Api.Scout.Changelist.Response
{
	public class Main			// スカウト変更カード選択肢取得API
	{
		//	カードＩＤリスト 変更対象のカードを指定
		public int[] scout_card_id_list { set; get; }
	}
}
