/// <summary>
/// Holds three consecutive string IDs, 853 to 855, matching STRING_COUNT.
/// </summary>
public class FixedStringAppStringD_ArbeitSpot {

	// Enums
	public enum ID {
		ArbeitSpot001 = 853,
		ArbeitSpot002 = 854,
		ArbeitSpot003 = 855,
	}

	// Fields
	public const int STRING_COUNT = 3;
}
