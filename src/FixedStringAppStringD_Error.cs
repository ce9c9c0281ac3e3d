//This is Auto Generated Code. Do not modify.
public class FixedStringAppStringD_Error
{
    /// <summary>
    /// Matches the 64 members of ID: Error_067, Error_001 to Error_052, Error_061 to Error_066 and
    /// Error_068 to Error_072. Names 053 to 060 have no member.
    /// </summary>
    public const int STRING_COUNT = 64;

    public enum ID
    {
        /// <summary>
        /// Members appear in ascending value order rather than name order, so Error_067 with 1635
        /// comes ahead of Error_001 at 2518.
        /// </summary>
        Error_067 = 1635,
        Error_001 = 2518,
        Error_002 = 2519,
        Error_003 = 2520,
        Error_004 = 2521,
        Error_005 = 2522,
        Error_006 = 2523,
        Error_007 = 2524,
        Error_008 = 2525,
        Error_009 = 2526,
        Error_010 = 2527,
        Error_011 = 2528,
        Error_012 = 2529,
        Error_013 = 2530,
        Error_014 = 2531,
        Error_015 = 2532,
        Error_016 = 2533,
        Error_017 = 2534,
        Error_018 = 2535,
        Error_019 = 2536,
        Error_020 = 2537,
        Error_021 = 2538,
        Error_022 = 2539,
        Error_023 = 2540,
        Error_024 = 2541,
        Error_025 = 3416,
        Error_026 = 3417,
        Error_027 = 3418,
        Error_028 = 3419,
        Error_029 = 3420,
        Error_030 = 3421,
        Error_031 = 3422,
        Error_032 = 3423,
        /// <summary>
        /// Value 3424 is skipped between Error_032 and Error_033, so an ID's value cannot be
        /// computed as a fixed offset from the number in its name.
        /// </summary>
        Error_033 = 3425,
        Error_034 = 3426,
        Error_035 = 3427,
        Error_036 = 3428,
        Error_037 = 3429,
        Error_038 = 3430,
        Error_039 = 3431,
        Error_040 = 3435,
        Error_041 = 3454,
        Error_042 = 3457,
        Error_043 = 3458,
        Error_044 = 3459,
        Error_045 = 3460,
        Error_046 = 3461,
        Error_047 = 3462,
        Error_048 = 3463,
        Error_049 = 3464,
        Error_050 = 3465,
        Error_051 = 3466,
        Error_052 = 3467,
        /// <summary>
        /// Names jump from Error_052 to Error_061 while values go from 3467 to 3478.
        /// </summary>
        Error_061 = 3478,
        Error_062 = 3501,
        Error_063 = 3502,
        Error_064 = 3503,
        Error_065 = 3504,
        Error_066 = 3522,
        Error_068 = 3537,
        Error_069 = 3587,
        Error_070 = 3806,
        Error_071 = 8014,
        Error_072 = 10515
    }
}
