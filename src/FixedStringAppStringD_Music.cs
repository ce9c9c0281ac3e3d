/*======================================================
【ローカライズ用】
ストリングID群の静的データクラス

LocalFixedStringAppStringSettingを
書き換えた場合は、本クラスも手動で書き換える必要がある
======================================================*/
//■■■自動生成部開始■■■

/// <summary>
/// AppStringD.cs のID列挙クラス
/// </summary>
public class FixedStringAppStringD_Music
{
    #region Define

    /// <summary>
    /// Holds 68, the literal member count. The values span 2419 to 10878, so the count says nothing
    /// about how large a value can be.
    /// </summary>
    public const int STRING_COUNT = 68;

    #endregion Define

    #region Enum

    //AppStringD.csのIDテーブル番号の列挙
    public enum ID
    {
	    /// <summary>
	    /// Music001 to Music018 hold 2419 to 2436, eighteen consecutive values. M_Summary010
	    /// resumes at 2437 in FixedStringAppStringD_MusicSummary.
	    /// </summary>
	    Music001 = 2419,
	    Music002 = 2420,
	    Music003 = 2421,
	    Music004 = 2422,
	    Music005 = 2423,
	    Music006 = 2424,
	    Music007 = 2425,
	    Music008 = 2426,
	    Music009 = 2427,
	    Music010 = 2428,
	    Music011 = 2429,
	    Music012 = 2430,
	    Music013 = 2431,
	    Music014 = 2432,
	    Music015 = 2433,
	    Music016 = 2434,
	    Music017 = 2435,
	    Music018 = 2436,
	    /// <summary>
	    /// The value jumps from 2436 to 2583 here. Values in between, such as 2500, cast to ID
	    /// match no member.
	    /// </summary>
	    Music019 = 2583,
	    Music020 = 2584,
	    Music021 = 2585,
	    Music022 = 2586,
	    Music023 = 2587,
	    Music024 = 2588,
	    Music025 = 2589,
	    Music026 = 2590,
	    Music027 = 2591,
	    Music028 = 2592,
	    Music029 = 3780,
	    Music030 = 3781,
	    Music031 = 3782,
	    Music032 = 3783,
	    Music033 = 4375,
	    Music034 = 4376,
	    Music035 = 4555,
	    Music036 = 4556,
	    Music037 = 4557,
	    Music038 = 4558,
	    Music039 = 4559,
	    Music040 = 4560,
	    Music041 = 4561,
	    Music042 = 4562,
	    Music043 = 4563,
	    Music044 = 4564,
	    Music045 = 5961,
	    Music046 = 5962,
	    Music047 = 7044,
	    Music048 = 7045,
	    Music049 = 7046,
	    Music050 = 7047,
	    Music051 = 7048,
	    Music052 = 7049,
	    Music053 = 7050,
	    Music054 = 7051,
	    Music055 = 9224,
	    Music056 = 9225,
	    Music057 = 10382,
	    Music058 = 10383,
	    Music059 = 10384,
	    Music060 = 10385,
	    /// <summary>
	    /// The final run, Music061 to Music068, covers 10871 to 10878, eight values. M_Summary061
	    /// follows at 10879.
	    /// </summary>
	    Music061 = 10871,
	    Music062 = 10872,
	    Music063 = 10873,
	    Music064 = 10874,
	    Music065 = 10875,
	    Music066 = 10876,
	    Music067 = 10877,
	    Music068 = 10878,
    }

    #endregion Enum
}
