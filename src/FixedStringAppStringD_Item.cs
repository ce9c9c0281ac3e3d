/// <summary>
/// Gives named integer IDs for 59 item strings along with their count; the values come in several
/// separate runs and do not start at zero.
/// </summary>
public class FixedStringAppStringD_Item
{
	/// <summary>
	/// Matches the 59 members of ID, not the span of their values, which runs from 861 to 10466
	/// with gaps.
	/// </summary>
	public const int STRING_COUNT = 59;

	public enum ID
	{
		Item001 = 861,
		Item002,
		Item003,
		Item004,
		Item005,
		Item006,
		Item007,
		Item008,
		Item009,
		Item010,
		Item011,
		Item012,
		Item013,
		Item014,
		Item015,
		Item016,
		Item017,
		Item018,
		Item019,
		Item020,
		Item021,
		Item022,
		Item023,
		Item024,
		Item025,
		Item026,
		Item027,
		Item028,
		Item029 = 2725,
		Item030,
		Item031,
		Item032 = 2728,
		Item033 = 3414,
		Item034 = 3926,
		Item035 = 3927,
		Item036 = 3928,
		Item037 = 3929,
		Item038 = 7085,
		Item039,
		Item040,
		Item041 = 8504,
		Item042,
		Item043 = 8643,
		Item044 = 8646,
		Item045 = 9577,
		Item046,
		Item047,
		Item048,
		Item049,
		Item050 = 10457,
		Item051,
		Item052,
		Item053,
		Item054,
		Item055,
		Item056,
		Item057,
		Item058,
		Item059
	}
}
