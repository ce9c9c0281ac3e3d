/// <summary>
/// Declares no ID enum at all, only a count of zero.
/// </summary>
public class FixedStringAppStringPadding001
{
    public const int STRING_COUNT = 0;
}
