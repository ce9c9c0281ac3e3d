// Stands in for BestHTTP's HTTPRequestStates: the order matters, callers test "State <= Processing" for "not ended".
namespace BestHTTP
{
	public enum HTTPRequestStates
	{
		Initial,
		Processing,
		Finished,
		Error,
		Aborted,
		ConnectionTimedOut,
		TimedOut,
	}
}
