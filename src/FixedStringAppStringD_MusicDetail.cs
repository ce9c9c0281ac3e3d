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
public class FixedStringAppStringD_MusicDetail
{
    #region Define

    /// <summary>
    /// Holds 72, the literal member count. The values reach 11223, far above it.
    /// </summary>
    public const int STRING_COUNT = 72;

    #endregion Define

    #region Enum

    //AppStringD.csのIDテーブル番号の列挙
    public enum ID
    {
	    /// <summary>
	    /// M_Detail001 to 005 hold 1380 to 1384. This is directly after M_Summary005 at 1379 and
	    /// directly before RookieText001 at 1385.
	    /// </summary>
	    M_Detail001 = 1380,
	    M_Detail002 = 1381,
	    M_Detail003 = 1382,
	    M_Detail004 = 1383,
	    M_Detail005 = 1384,
	    /// <summary>
	    /// M_Detail006 resumes at 2446, right after M_Summary018 at 2445.
	    /// </summary>
	    M_Detail006 = 2446,
	    M_Detail007 = 2447,
	    M_Detail008 = 2448,
	    M_Detail009 = 2449,
	    M_Detail010 = 2450,
	    M_Detail011 = 2451,
	    M_Detail012 = 2452,
	    M_Detail013 = 2453,
	    M_Detail014 = 2454,
	    M_Detail015 = 2455,
	    M_Detail016 = 2456,
	    M_Detail017 = 2457,
	    M_Detail018 = 2458,
	    M_Detail019 = 2603,
	    M_Detail020 = 2604,
	    M_Detail021 = 2605,
	    M_Detail022 = 2606,
	    M_Detail023 = 2607,
	    M_Detail024 = 2608,
	    M_Detail025 = 2609,
	    M_Detail026 = 2610,
	    M_Detail027 = 2611,
	    M_Detail028 = 2612,
	    M_Detail029 = 3784,
	    M_Detail030 = 3785,
	    M_Detail031 = 3786,
	    M_Detail032 = 3787,
	    M_Detail033 = 4565,
	    M_Detail034 = 4566,
	    M_Detail035 = 4567,
	    M_Detail036 = 4568,
	    M_Detail037 = 4569,
	    M_Detail038 = 4570,
	    M_Detail039 = 4571,
	    M_Detail040 = 4572,
	    M_Detail041 = 4573,
	    M_Detail042 = 4574,
	    M_Detail043 = 5212,
	    M_Detail044 = 5213,
	    M_Detail045 = 5214,
	    M_Detail046 = 5215,
	    M_Detail047 = 5216,
	    M_Detail048 = 5217,
	    M_Detail049 = 5218,
	    M_Detail050 = 5219,
	    M_Detail051 = 5220,
	    M_Detail052 = 5221,
	    /// <summary>
	    /// M_Detail053 to 060 take 10386 to 10393. These sit between Music060 at 10385 and
	    /// M_Summary056 at 10394.
	    /// </summary>
	    M_Detail053 = 10386,
	    M_Detail054 = 10387,
	    M_Detail055 = 10388,
	    M_Detail056 = 10389,
	    M_Detail057 = 10390,
	    M_Detail058 = 10391,
	    M_Detail059 = 10392,
	    M_Detail060 = 10393,
	    /// <summary>
	    /// The last run, M_Detail061 to 072, is 11212 to 11223, twelve values.
	    /// </summary>
	    M_Detail061 = 11212,
	    M_Detail062 = 11213,
	    M_Detail063 = 11214,
	    M_Detail064 = 11215,
	    M_Detail065 = 11216,
	    M_Detail066 = 11217,
	    M_Detail067 = 11218,
	    M_Detail068 = 11219,
	    M_Detail069 = 11220,
	    M_Detail070 = 11221,
	    M_Detail071 = 11222,
	    M_Detail072 = 11223,
    }

    #endregion Enum
}
