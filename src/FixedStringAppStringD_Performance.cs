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
public class FixedStringAppStringD_Performance
{
    #region Define

    /// <summary>
    /// Holds 161, the literal count of Performance001 to Performance161. The values run from 533 to
    /// 11645 with many gaps, so the count is neither the largest value nor the width of the range.
    /// </summary>
    public const int STRING_COUNT = 161;

    #endregion Define

    #region Enum

    //AppStringD.csのIDテーブル番号の列挙
    public enum ID
    {
	    /// <summary>
	    /// Performance001 to 008 hold 533 to 540. This follows Program008 at 532 in
	    /// FixedStringAppStringD_Program. Because members are declared in ascending order,
	    /// Enum.GetValues returns them in this same order.
	    /// </summary>
	    Performance001 = 533,
	    Performance002 = 534,
	    Performance003 = 535,
	    Performance004 = 536,
	    Performance005 = 537,
	    Performance006 = 538,
	    Performance007 = 539,
	    Performance008 = 540,
	    /// <summary>
	    /// The value jumps from 540 to 4111. Performance009 to 013 take 4111 to 4115, and
	    /// Program009 follows at 4116.
	    /// </summary>
	    Performance009 = 4111,
	    Performance010 = 4112,
	    Performance011 = 4113,
	    Performance012 = 4114,
	    Performance013 = 4115,
	    Performance014 = 4158,
	    Performance015 = 4159,
	    Performance016 = 4590,
	    Performance017 = 4591,
	    Performance018 = 4592,
	    Performance019 = 4593,
	    Performance020 = 4594,
	    Performance021 = 4595,
	    Performance022 = 4596,
	    Performance023 = 4597,
	    Performance024 = 4598,
	    Performance025 = 4599,
	    /// <summary>
	    /// Performance026 stands alone at 4895. The next member resumes at 4942, so values 4896 to
	    /// 4941 cast to ID match no member.
	    /// </summary>
	    Performance026 = 4895,
	    Performance027 = 4942,
	    Performance028 = 4943,
	    Performance029 = 4944,
	    Performance030 = 4945,
	    Performance031 = 4946,
	    Performance032 = 4947,
	    Performance033 = 4948,
	    Performance034 = 4949,
	    Performance035 = 4950,
	    Performance036 = 4951,
	    Performance037 = 5126,
	    Performance038 = 5127,
	    Performance039 = 5128,
	    Performance040 = 5129,
	    Performance041 = 5130,
	    Performance042 = 5131,
	    Performance043 = 5132,
	    Performance044 = 5133,
	    Performance045 = 5134,
	    Performance046 = 5135,
	    Performance047 = 5136,
	    Performance048 = 5137,
	    Performance049 = 6239,
	    Performance050 = 6240,
	    Performance051 = 6241,
	    Performance052 = 6242,
	    Performance053 = 6243,
	    Performance054 = 6244,
	    Performance055 = 6245,
	    Performance056 = 6246,
	    Performance057 = 6247,
	    Performance058 = 6248,
	    Performance059 = 6249,
	    Performance060 = 6250,
	    Performance061 = 6251,
	    Performance062 = 6252,
	    Performance063 = 6253,
	    Performance064 = 6254,
	    Performance065 = 6255,
	    Performance066 = 6256,
	    Performance067 = 6257,
	    Performance068 = 6258,
	    Performance069 = 7069,
	    Performance070 = 7070,
	    Performance071 = 7071,
	    Performance072 = 7072,
	    Performance073 = 7073,
	    Performance074 = 7074,
	    Performance075 = 7075,
	    Performance076 = 7076,
	    Performance077 = 7077,
	    Performance078 = 7078,
	    Performance079 = 7547,
	    Performance080 = 7548,
	    /// <summary>
	    /// Performance081 to 083 hold 7756 to 7758. Li_Skill038 follows at 7759.
	    /// </summary>
	    Performance081 = 7756,
	    Performance082 = 7757,
	    Performance083 = 7758,
	    Performance084 = 8122,
	    Performance085 = 8123,
	    Performance086 = 8124,
	    Performance087 = 8125,
	    Performance088 = 9031,
	    Performance089 = 9032,
	    Performance090 = 9033,
	    Performance091 = 9034,
	    Performance092 = 9035,
	    Performance093 = 9036,
	    Performance094 = 9037,
	    Performance095 = 9038,
	    Performance096 = 9039,
	    Performance097 = 9040,
	    Performance098 = 9041,
	    Performance099 = 9123,
	    Performance100 = 9124,
	    Performance101 = 9443,
	    Performance102 = 9444,
	    Performance103 = 9660,
	    Performance104 = 9661,
	    Performance105 = 9662,
	    Performance106 = 9663,
	    Performance107 = 9664,
	    Performance108 = 10234,
	    Performance109 = 10235,
	    Performance110 = 10236,
	    Performance111 = 10237,
	    Performance112 = 10238,
	    Performance113 = 10440,
	    Performance114 = 10441,
	    Performance115 = 10442,
	    Performance116 = 10443,
	    Performance117 = 10444,
	    /// <summary>
	    /// Performance118 stands alone at 10608. The neighbours are 10444 and 10896.
	    /// </summary>
	    Performance118 = 10608,
	    Performance119 = 10896,
	    Performance120 = 10897,
	    Performance121 = 10898,
	    Performance122 = 10899,
	    Performance123 = 10900,
	    Performance124 = 11165,
	    Performance125 = 11166,
	    Performance126 = 11167,
	    Performance127 = 11168,
	    Performance128 = 11169,
	    Performance129 = 11170,
	    Performance130 = 11171,
	    Performance131 = 11172,
	    Performance132 = 11173,
	    Performance133 = 11174,
	    /// <summary>
	    /// Performance134 to 144 take 11515 to 11525, directly after Program054 at 11514.
	    /// </summary>
	    Performance134 = 11515,
	    Performance135 = 11516,
	    Performance136 = 11517,
	    Performance137 = 11518,
	    Performance138 = 11519,
	    Performance139 = 11520,
	    Performance140 = 11521,
	    Performance141 = 11522,
	    Performance142 = 11523,
	    Performance143 = 11524,
	    Performance144 = 11525,
	    /// <summary>
	    /// The final run, Performance145 to 161, is 11629 to 11645. That is 17 values, since 11645
	    /// - 11629 + 1 = 17 and 161 - 145 + 1 = 17.
	    /// </summary>
	    Performance145 = 11629,
	    Performance146 = 11630,
	    Performance147 = 11631,
	    Performance148 = 11632,
	    Performance149 = 11633,
	    Performance150 = 11634,
	    Performance151 = 11635,
	    Performance152 = 11636,
	    Performance153 = 11637,
	    Performance154 = 11638,
	    Performance155 = 11639,
	    Performance156 = 11640,
	    Performance157 = 11641,
	    Performance158 = 11642,
	    Performance159 = 11643,
	    Performance160 = 11644,
	    Performance161 = 11645,
    }

    #endregion Enum
}
