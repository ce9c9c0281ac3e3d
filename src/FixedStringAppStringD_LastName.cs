/// <summary>
/// Gives named integer IDs for 46 last-name strings along with their count, in three runs of
/// consecutive values.
/// </summary>
public class FixedStringAppStringD_LastName
{
	public const int STRING_COUNT = 46;

	public enum ID
	{
		/// <summary>
		/// L_Name001 to L_Name039 take consecutive values from 198 to 236.
		/// </summary>
		L_Name001 = 198,
		L_Name002,
		L_Name003,
		L_Name004,
		L_Name005,
		L_Name006,
		L_Name007,
		L_Name008,
		L_Name009,
		L_Name010,
		L_Name011,
		L_Name012,
		L_Name013,
		L_Name014,
		L_Name015,
		L_Name016,
		L_Name017,
		L_Name018,
		L_Name019,
		L_Name020,
		L_Name021,
		L_Name022,
		L_Name023,
		L_Name024,
		L_Name025,
		L_Name026,
		L_Name027,
		L_Name028,
		L_Name029,
		L_Name030,
		L_Name031,
		L_Name032,
		L_Name033,
		L_Name034,
		L_Name035,
		L_Name036,
		L_Name037,
		L_Name038,
		L_Name039,
		/// <summary>
		/// Starts a new run, so L_Name042 is 6483.
		/// </summary>
		L_Name040 = 6481,
		L_Name041,
		L_Name042,
		L_Name043 = 8631,
		L_Name044,
		L_Name045,
		L_Name046
	}
}
