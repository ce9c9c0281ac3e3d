/*
 * Four int flags saying what a rank-up unlocked: story, program, spot and friend features.
 */
namespace Comm.Core.Api.Shop.Exp.Response.RankUpEventInfo
{
	public class RankUpEventInfoObject
	{
		//	ストーリー解放フラグ
		public int story_open_flag { set; get; }

		//	プログラム解放フラグ
		public int program_open_flag { set; get; }

		//	スポット解放フラグ
		public int spot_open_flag { set; get; }

		//	フレンド解放フラグ
		public int friend_open_flag { set; get; }
	}
}
