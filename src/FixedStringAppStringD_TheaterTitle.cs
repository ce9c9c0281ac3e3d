/// <summary>
/// Declares a count constant and an ID enum of explicit integer values, laid out in runs of
/// consecutive numbers.
/// </summary>
public class FixedStringAppStringD_TheaterTitle
{
    /// <summary>
    /// Matches the 25 members of ID; nothing in the code enforces this.
    /// </summary>
    public const int STRING_COUNT = 25;

    public enum ID
    {
        TheaterTitle001 = 1035,
        TheaterTitle002 = 1036,
        TheaterTitle003 = 1037,
        TheaterTitle004 = 1038,
        TheaterTitle005 = 1039,
        TheaterTitle006 = 1040,
        TheaterTitle007 = 1041,
        TheaterTitle008 = 1042,
        TheaterTitle009 = 5143,
        TheaterTitle010 = 5144,
        TheaterTitle011 = 5145,
        TheaterTitle012 = 5146,
        TheaterTitle013 = 5147,
        TheaterTitle014 = 5759,
        TheaterTitle015 = 5760,
        TheaterTitle016 = 5761,
        TheaterTitle017 = 5762,
        TheaterTitle018 = 5763,
        TheaterTitle019 = 5764,
        /// <summary>
        /// Member 020 stands alone at 10609; the next run starts at 10887.
        /// </summary>
        TheaterTitle020 = 10609,
        TheaterTitle021 = 10887,
        TheaterTitle022 = 10888,
        TheaterTitle023 = 10889,
        TheaterTitle024 = 10890,
        TheaterTitle025 = 10891,
    }
}
