/*
 * Returns the player's scout history as an array of history objects.
 */
namespace Comm.Core.Api.Scout.History.Response
{
	public class Main
	{
		//	スカウト履歴
		public Comm.Core.Api.GenericObjects.User.UScoutHistory.UScoutHistoryObject[] u_scout_history { set; get; }
	}
}
