/*
 * One ranking page: page number, own rank, border entries and ranked entries. Own rank is a plain
 * uint here, so left unset it stays 0, not null.
 */
namespace Comm.Core.Api.Mypage.Eventranking.Response
{
	public class Main			// イベントランキングAPI
	{
		//	ページ番号
		public uint page_no { set; get; }

		//	自身の順位
		public uint self_ranking { set; get; }

		//	ボーダー情報
		public Comm.Core.Api.GenericObjects.Others.RankingBorderInfo.RankingBorderInfoObject[] ranking_border_info { set; get; }

		//	ランキングリスト
		public Comm.Core.Api.GenericObjects.Others.RankingList.RankingListObject[] ranking_list { set; get; }
	}
}
