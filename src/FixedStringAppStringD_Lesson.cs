/// <summary>
/// Gives each of 86 lesson entries a fixed integer value, grouped in consecutive runs that restart
/// at explicit values, and keeps the entry count in a constant that must match the enum.
/// </summary>
public class FixedStringAppStringD_Lesson
{
	public enum ID
	{
		Lesson001 = 991,
		Lesson002 = 992,
		Lesson003 = 993,
		Lesson004 = 994,
		Lesson005 = 995,
		Lesson006 = 996,
		Lesson007 = 997,
		Lesson008 = 998,
		Lesson009 = 999,
		Lesson010 = 1000,
		/// <summary>
		/// Unassigned members count up from the previous one, so Lesson011 is 1001 and Lesson040 is
		/// 1030.
		/// </summary>
		Lesson011,
		Lesson012,
		Lesson013,
		Lesson014,
		Lesson015,
		Lesson016,
		Lesson017,
		Lesson018,
		Lesson019,
		Lesson020,
		Lesson021,
		Lesson022,
		Lesson023,
		Lesson024,
		Lesson025,
		Lesson026,
		Lesson027,
		Lesson028,
		Lesson029,
		Lesson030,
		Lesson031,
		Lesson032,
		Lesson033,
		Lesson034,
		Lesson035,
		Lesson036,
		Lesson037,
		Lesson038,
		Lesson039,
		Lesson040,
		/// <summary>
		/// An explicit value starts a new run here, so Lesson042 is 5629 and Lesson043 is 5630.
		/// </summary>
		Lesson041 = 5628,
		Lesson042,
		Lesson043,
		Lesson044 = 6801,
		Lesson045,
		Lesson046,
		Lesson047 = 6830,
		Lesson048,
		Lesson049,
		Lesson050,
		Lesson051,
		Lesson052,
		Lesson053,
		Lesson054,
		Lesson055,
		Lesson056,
		Lesson057 = 8116,
		Lesson058,
		Lesson059,
		Lesson060,
		Lesson061,
		Lesson062,
		Lesson063 = 8247,
		Lesson064,
		Lesson065,
		Lesson066,
		Lesson067,
		Lesson068,
		Lesson069,
		Lesson070,
		Lesson071,
		Lesson072,
		Lesson073 = 9373,
		Lesson074,
		Lesson075,
		Lesson076,
		/// <summary>
		/// This run ends the enum, so Lesson086 is 11384.
		/// </summary>
		Lesson077 = 11375,
		Lesson078,
		Lesson079,
		Lesson080,
		Lesson081,
		Lesson082,
		Lesson083,
		Lesson084,
		Lesson085,
		Lesson086
	}

	/// <summary>
	/// Equals the number of ID members, Lesson001 through Lesson086, and needs updating whenever a
	/// member is added or removed.
	/// </summary>
	public const int STRING_COUNT = 86;
}
