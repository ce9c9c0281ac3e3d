//This is Auto Generated Code. Do not modify.
public class FixedStringAppStringD_Challenge
{
    /// <summary>
    /// Kept as a literal that matches the 13 members of ID; nothing derives it from the enum.
    /// </summary>
    public const int STRING_COUNT = 13;

    public enum ID
    {
        Challenge_001 = 3809,
        Challenge_002 = 3810,
        Challenge_003 = 3811,
        Challenge_004 = 3812,
        Challenge_005 = 3813,
        Challenge_006 = 3814,
        Challenge_007 = 3815,
        Challenge_008 = 3816,
        /// <summary>
        /// Values jump from 3816 to 10624 here, so ID is not one contiguous range.
        /// </summary>
        Challenge_009 = 10624,
        Challenge_010 = 10625,
        Challenge_011 = 11080,
        Challenge_012 = 11081,
        Challenge_013 = 11082
    }
}
