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
public class FixedStringAppStringD_MusicSummary
{
    #region Define

    /// <summary>
    /// Holds 68, the literal member count, kept equal to the enum by hand. The values span 1375 to
    /// 10886.
    /// </summary>
    public const int STRING_COUNT = 68;

    #endregion Define

    #region Enum

    //AppStringD.csのIDテーブル番号の列挙
    public enum ID
    {
	    /// <summary>
	    /// M_Summary001 to 005 hold 1375 to 1379. M_Detail001 continues at 1380.
	    /// </summary>
	    M_Summary001 = 1375,
	    M_Summary002 = 1376,
	    M_Summary003 = 1377,
	    M_Summary004 = 1378,
	    M_Summary005 = 1379,
	    M_Summary006 = 2415,
	    M_Summary007 = 2416,
	    M_Summary008 = 2417,
	    M_Summary009 = 2418,
	    /// <summary>
	    /// M_Summary009 ends at 2418 and M_Summary010 resumes at 2437. The values 2419 to 2436 in
	    /// between belong to Music001 to Music018, not to this enum.
	    /// </summary>
	    M_Summary010 = 2437,
	    M_Summary011 = 2438,
	    M_Summary012 = 2439,
	    M_Summary013 = 2440,
	    M_Summary014 = 2441,
	    M_Summary015 = 2442,
	    M_Summary016 = 2443,
	    M_Summary017 = 2444,
	    M_Summary018 = 2445,
	    M_Summary019 = 2593,
	    M_Summary020 = 2594,
	    M_Summary021 = 2595,
	    M_Summary022 = 2596,
	    M_Summary023 = 2597,
	    M_Summary024 = 2598,
	    M_Summary025 = 2599,
	    M_Summary026 = 2600,
	    M_Summary027 = 2601,
	    M_Summary028 = 2602,
	    M_Summary029 = 3788,
	    M_Summary030 = 3789,
	    M_Summary031 = 3790,
	    M_Summary032 = 3791,
	    M_Summary033 = 4575,
	    M_Summary034 = 4576,
	    M_Summary035 = 4577,
	    M_Summary036 = 4578,
	    M_Summary037 = 4579,
	    M_Summary038 = 4580,
	    M_Summary039 = 4581,
	    M_Summary040 = 4582,
	    M_Summary041 = 4583,
	    M_Summary042 = 4584,
	    M_Summary043 = 4585,
	    M_Summary044 = 4586,
	    M_Summary045 = 4587,
	    M_Summary046 = 4588,
	    M_Summary047 = 4589,
	    M_Summary048 = 7059,
	    M_Summary049 = 7060,
	    M_Summary050 = 7061,
	    M_Summary051 = 7062,
	    M_Summary052 = 7063,
	    M_Summary053 = 7064,
	    M_Summary054 = 7065,
	    M_Summary055 = 7066,
	    M_Summary056 = 10394,
	    M_Summary057 = 10395,
	    M_Summary058 = 10396,
	    M_Summary059 = 10397,
	    M_Summary060 = 10398,
	    /// <summary>
	    /// M_Summary061 to 068 cover 10879 to 10886, immediately after Music068 at 10878.
	    /// </summary>
	    M_Summary061 = 10879,
	    M_Summary062 = 10880,
	    M_Summary063 = 10881,
	    M_Summary064 = 10882,
	    M_Summary065 = 10883,
	    M_Summary066 = 10884,
	    M_Summary067 = 10885,
	    M_Summary068 = 10886,
    }

    #endregion Enum
}
