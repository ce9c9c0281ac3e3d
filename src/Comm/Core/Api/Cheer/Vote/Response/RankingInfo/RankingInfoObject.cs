/*
 * One ranking row: a nullable chara id, an int up flag and an unsigned ranking value.
 */
using System;

namespace Comm.Core.Api.Cheer.Vote.Response.RankingInfo
{
	public class RankingInfoObject
	{
		public RankingInfoObject() { }

		public Nullable<int> chara_id { get; set; }
		public int up_flag { get; set; }
		public uint ranking { get; set; }
	}
}
