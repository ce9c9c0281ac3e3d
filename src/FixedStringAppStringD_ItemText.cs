/// <summary>
/// Gives named integer IDs for 64 item-text strings along with their count; numbering restarts at
/// each explicit value, and the name suffixes do not follow value order.
/// </summary>
public class FixedStringAppStringD_ItemText
{
	/// <summary>
	/// Matches the 64 members of ID; their values range from 1043 to 10476 with gaps.
	/// </summary>
	public const int STRING_COUNT = 64;

	public enum ID
	{
		ItemText001 = 1043,
		ItemText002,
		ItemText003,
		ItemText004,
		ItemText005,
		ItemText006,
		ItemText007,
		ItemText008,
		ItemText009,
		ItemText010,
		ItemText011,
		ItemText012,
		ItemText013,
		ItemText014,
		ItemText015,
		ItemText016,
		ItemText017,
		ItemText018,
		ItemText019,
		ItemText020,
		ItemText021,
		ItemText022,
		ItemText023,
		ItemText024,
		ItemText025,
		ItemText026,
		ItemText027,
		ItemText028,
		ItemText029 = 2722,
		ItemText030,
		ItemText031,
		ItemText032 = 2729,
		ItemText033 = 3415,
		ItemText034 = 3930,
		ItemText035,
		ItemText036,
		ItemText037,
		ItemText006_01 = 5204,
		/// <summary>
		/// Continues the run begun at 5204, so this member is 5205.
		/// </summary>
		ItemText036_01,
		ItemText038 = 7088,
		ItemText039,
		ItemText040,
		/// <summary>
		/// Sits between ItemText040 (7090) and ItemText041 (8502) despite its suffix.
		/// </summary>
		ItemText097 = 8009,
		ItemText041 = 8502,
		ItemText042,
		ItemText043 = 8644,
		ItemText044 = 8647,
		ItemText045 = 8724,
		ItemText046,
		ItemText047 = 9582,
		ItemText048,
		ItemText049,
		ItemText050,
		ItemText051,
		ItemText052 = 10467,
		ItemText053,
		ItemText054,
		ItemText055,
		ItemText056,
		ItemText057,
		ItemText058,
		ItemText059,
		ItemText060,
		ItemText061
	}
}
