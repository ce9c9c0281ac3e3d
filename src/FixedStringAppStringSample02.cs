/*
 * Declares twenty-nine sample string IDs with explicit values and a STRING_COUNT that matches
 * them.
 */
using UnityEngine;

public class FixedStringAppStringSample02
{
    public const int STRING_COUNT = 29;

    public enum ID
    {
        /// <summary>
        /// Values run from 1 to 27 in declaration order, and Sample02_02 takes 5, the slot between
        /// Sample02_103 and Sample02_105.
        /// </summary>
        Sample02_100                        = 1,
        Sample02_101                        = 2,
        Sample02_102                        = 3,
        Sample02_103                        = 4,
        Sample02_02                         = 5,
        Sample02_105                        = 6,
        Sample02_106                        = 7,
        Sample02_107                        = 8,
        Sample02_108                        = 9,
        Sample02_109                        = 10,
        Sample02_110                        = 11,
        Sample02_111                        = 12,
        Sample02_112                        = 13,
        Sample02_113                        = 14,
        Sample02_114                        = 15,
        Sample02_115                        = 16,
        Sample02_116                        = 17,
        Sample02_117                        = 18,
        Sample02_118                        = 19,
        Sample02_119                        = 20,
        Sample02_120                        = 21,
        Sample02_121                        = 22,
        Sample02_122                        = 23,
        Sample02_123                        = 24,
        Sample02_124                        = 25,
        Sample02_125                        = 26,
        Sample02_126                        = 27,
        /// <summary>
        /// Jumps from 27 to 29, so 28 is used by no member of this enum.
        /// </summary>
        Sample02_127                        = 29,
        /// <summary>
        /// Value 49 is one above Sample01_02 (48) in FixedStringAppStringSample01, and the two
        /// sample enums share no value.
        /// </summary>
        Sample02_01                       = 49,
    }

}
