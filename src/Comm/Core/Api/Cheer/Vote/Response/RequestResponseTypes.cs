/*
 * Reply to a cheer vote: the shared Root envelope wraps a Main body with two ranking date strings,
 * the ranking rows and the item save info.
 */
using Comm.Core.Api.GenericObjects.Others.ItemSaveInfo;
using Comm.Core.Api.Cheer.Vote.Response.RankingInfo;

namespace Comm.Core.Api.Cheer.Vote.Response
{
	public class Main
	{
		public Main() { }

		/// <summary>
		/// Both dates are plain strings, so any comparison or display has to parse them first.
		/// </summary>
		public string vote_ranking_date { get; set; }
		public string self_ranking_date { get; set; }
		/// <summary>
		/// Null when unset, so check it before looping over the rows.
		/// </summary>
		public Comm.Core.Api.Cheer.Vote.Response.RankingInfo.RankingInfoObject[] ranking_info { get; set; }
		public Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject item_save_info { get; set; }
	}
	public class Root
	{
		public Root() { }

		public int status_code { get; set; }
		public string reason_phrase { get; set; }
		public string execute_date { get; set; }
		public string dialog_message { get; set; }
		public string exception_file { get; set; }
		public int exception_line { get; set; }
		public string error_message { get; set; }
		public Main body { get; set; }
	}
}
