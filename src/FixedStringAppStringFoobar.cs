/// <summary>
/// Holds a single named text id, 3675, so STRING_COUNT is 1.
/// </summary>
public class FixedStringAppStringFoobar
{
	public enum ID
	{
		Fb_Text01 = 3675,
	}

	public const int STRING_COUNT = 1;
}
