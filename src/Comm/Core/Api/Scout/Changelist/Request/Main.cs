/*
 * Asks for the change options of one scout, given by its integer ID.
 */
namespace Comm.Core.Api.Scout.Changelist.Request
{
	public class Main			// スカウト変更カード選択肢取得API
	{
		//	スカウトＩＤ
		public int scout_id { set; get; }
	}
}
