/*
 * Declares thirty-one sample string IDs with explicit values, and a STRING_COUNT that matches that
 * number.
 */
using UnityEngine;

public class FixedStringAppStringSample01
{
    /// <summary>
    /// Kept equal to the 31 members of ID by hand.
    /// </summary>
    public const int STRING_COUNT = 31;

    public enum ID
    {
        /// <summary>
        /// Values run 42–48, then 72, 83 and 84, then 125–140, and finally 934–938, so the numeric
        /// suffixes in the names do not predict the values.
        /// </summary>
        Sample01_100                        = 42,
        Sample01_101                        = 43,
        Sample01_102                        = 44,
        Sample01_103                        = 45,
        /// <summary>
        /// Sample01_01 sits at 46, between Sample01_103 and Sample01_104; suffix order and value
        /// order differ.
        /// </summary>
        Sample01_01                         = 46,
        Sample01_104                        = 47,
        Sample01_02                         = 48,
        Sample01_105                        = 72,
        Sample01_106                        = 83,
        Sample01_107                        = 84,
        /// <summary>
        /// The i suffix is part of the name as declared; value 125 starts the 125–140 run.
        /// </summary>
        Sample01_107i                       = 125,
        Sample01_108                        = 126,
        Sample01_109                        = 127,
        Sample01_110                        = 128,
        Sample01_111                        = 129,
        Sample01_112                        = 130,
        Sample01_113                        = 131,
        Sample01_114                        = 132,
        Sample01_115                        = 133,
        Sample01_116                        = 134,
        Sample01_117                        = 135,
        Sample01_118                        = 136,
        Sample01_119                        = 137,
        Sample01_120                        = 138,
        Sample01_121                        = 139,
        Sample01_122                        = 140,
        Sample01_1220                       = 934,
        Sample01_1221                       = 935,
        Sample01_1222                       = 936,
        Sample01_1223                       = 937,
        Sample01_1224 = 938,

    }
}
