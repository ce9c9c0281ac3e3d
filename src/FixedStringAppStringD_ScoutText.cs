/// <summary>
/// Pairs an enum of nineteen scout text IDs with a constant giving their count.
/// </summary>
public class FixedStringAppStringD_ScoutText
{
	/// <summary>
	/// Matches the number of members declared in ID.
	/// </summary>
	public const int STRING_COUNT = 19;

	public enum ID
	{
		ScoutText001 = 1148,
		/// <summary>
		/// Unassigned members take the previous value plus one, so this is 1149.
		/// </summary>
		ScoutText002,
		ScoutText003,
		ScoutText004,
		ScoutText005,
		ScoutText006 = 7582,
		ScoutText007 = 8645,
		ScoutText008 = 8648,
		ScoutText009 = 9587,
		ScoutText010,
		ScoutText011,
		ScoutText012,
		ScoutText013,
		ScoutText014 = 11417,
		ScoutText015 = 11423,
		ScoutText016,
		ScoutText017,
		ScoutText018,
		ScoutText019
	}
}
