//This is Auto Generated Code. Do not modify.
public class FixedStringAppStringD_Event
{
    /// <summary>
    /// Equals the 45 members Event001 to Event045, with no name skipped. It is a literal, so it
    /// must be changed along with ID.
    /// </summary>
    public const int STRING_COUNT = 45;

    /// <summary>
    /// Member numbers run in name order, but values come in blocks with gaps, for example 3849 then
    /// 4544, so a name cannot be turned into its value by arithmetic.
    /// </summary>
    public enum ID
    {
        Event001 = 3848,
        Event002 = 3849,
        Event003 = 4544,
        Event004 = 4545,
        Event005 = 4546,
        Event006 = 4547,
        Event007 = 4548,
        Event008 = 4939,
        Event009 = 4940,
        Event010 = 4941,
        Event011 = 5612,
        Event012 = 5613,
        Event013 = 5614,
        Event014 = 5615,
        Event015 = 5616,
        Event016 = 5617,
        Event017 = 5618,
        Event018 = 5619,
        Event019 = 5620,
        Event020 = 5621,
        Event021 = 7839,
        Event022 = 7840,
        Event023 = 7841,
        Event024 = 7842,
        Event025 = 7843,
        Event026 = 8618,
        Event027 = 8619,
        Event028 = 8620,
        Event029 = 8621,
        Event030 = 9657,
        Event031 = 9658,
        Event032 = 9659,
        Event033 = 10232,
        Event034 = 10233,
        /// <summary>
        /// Event035 to Event045 take the consecutive values 11483 to 11493.
        /// </summary>
        Event035 = 11483,
        Event036 = 11484,
        Event037 = 11485,
        Event038 = 11486,
        Event039 = 11487,
        Event040 = 11488,
        Event041 = 11489,
        Event042 = 11490,
        Event043 = 11491,
        Event044 = 11492,
        Event045 = 11493
    }
}
