/// <summary>
/// One lone ID, 3674, with a count of one to match.
/// </summary>
public class FixedStringAppStringPadding002
{
    public const int STRING_COUNT = 1;

    public enum ID
    {
        Pd_Padding01 = 3674,
    }
}
