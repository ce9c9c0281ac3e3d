/// <summary>
/// Declares a count constant and an ID enum with explicit integer values.
/// </summary>
public class FixedStringAppStringD_Theater
{
    /// <summary>
    /// Matches the 24 members of ID; nothing here links the two.
    /// </summary>
    public const int STRING_COUNT = 24;

    public enum ID
    {
        Theater001 = 541,
        Theater002 = 542,
        Theater003 = 543,
        Theater004 = 544,
        Theater005 = 545,
        Theater006 = 546,
        Theater007 = 547,
        Theater008 = 548,
        /// <summary>
        /// Values jump from 548 to 4076, so a value is not a position.
        /// </summary>
        Theater009 = 4076,
        Theater010 = 4077,
        Theater011 = 4610,
        Theater012 = 4611,
        Theater013 = 4612,
        Theater014 = 5765,
        Theater015 = 9437,
        Theater016 = 9438,
        Theater017 = 9439,
        Theater018 = 9440,
        Theater019 = 9441,
        Theater020 = 9442,
        Theater021 = 10892,
        Theater022 = 10893,
        Theater023 = 10894,
        Theater024 = 10895,
    }
}
