/// <summary>
/// Declares only a count constant of zero, with no ID enum.
/// </summary>
public class FixedStringAppStringDigest_Name
{
    public const int STRING_COUNT = 0;
}
