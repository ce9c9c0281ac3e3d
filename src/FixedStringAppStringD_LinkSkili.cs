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
public class FixedStringAppStringD_LinkSkili
{
    #region Define

    /// <summary>
    /// Holds 72, the number of members declared in ID below. It is a literal, not computed from the
    /// enum, so adding or removing a member means changing it by hand. It is not the span of the
    /// values: those run from 511 to 10426, so a raw ID value can't be used as an index into
    /// anything sized by this count.
    /// </summary>
    public const int STRING_COUNT = 72;

    #endregion Define

    #region Enum

    //AppStringD.csのIDテーブル番号の列挙
    public enum ID
    {
	    /// <summary>
	    /// Li_Skill001 to Li_Skill014 hold the consecutive run 511 to 524. Program001 in
	    /// FixedStringAppStringD_Program continues at 525.
	    /// </summary>
	    Li_Skill001 = 511,
	    Li_Skill002 = 512,
	    Li_Skill003 = 513,
	    Li_Skill004 = 514,
	    Li_Skill005 = 515,
	    Li_Skill006 = 516,
	    Li_Skill007 = 517,
	    Li_Skill008 = 518,
	    Li_Skill009 = 519,
	    Li_Skill010 = 520,
	    Li_Skill011 = 521,
	    Li_Skill012 = 522,
	    Li_Skill013 = 523,
	    Li_Skill014 = 524,
	    /// <summary>
	    /// The value jumps from 524 to 2360 here. Casting an int in the gap, such as 600, to ID
	    /// gives a value that matches no member, and Enum.IsDefined reports it as false.
	    /// </summary>
	    Li_Skill015 = 2360,
	    Li_Skill016 = 2361,
	    Li_Skill017 = 2362,
	    Li_Skill018 = 2363,
	    Li_Skill019 = 2364,
	    Li_Skill020 = 2365,
	    Li_Skill021 = 2366,
	    Li_Skill022 = 2367,
	    Li_Skill023 = 2368,
	    Li_Skill024 = 2369,
	    Li_Skill025 = 2370,
	    Li_Skill026 = 2371,
	    Li_Skill027 = 2372,
	    Li_Skill028 = 2373,
	    Li_Skill029 = 2374,
	    Li_Skill030 = 2375,
	    Li_Skill031 = 2376,
	    Li_Skill032 = 2377,
	    Li_Skill033 = 2378,
	    Li_Skill034 = 2379,
	    Li_Skill035 = 2380,
	    Li_Skill036 = 2381,
	    Li_Skill037 = 2382,
	    /// <summary>
	    /// Li_Skill038 to Li_Skill050 run from 7759 to 7771. This sits directly after
	    /// Performance083 at 7758 and directly before Li_Skill_Text038 at 7772.
	    /// </summary>
	    Li_Skill038 = 7759,
	    Li_Skill039 = 7760,
	    Li_Skill040 = 7761,
	    Li_Skill041 = 7762,
	    Li_Skill042 = 7763,
	    Li_Skill043 = 7764,
	    Li_Skill044 = 7765,
	    Li_Skill045 = 7766,
	    Li_Skill046 = 7767,
	    Li_Skill047 = 7768,
	    Li_Skill048 = 7769,
	    Li_Skill049 = 7770,
	    Li_Skill050 = 7771,
	    Li_Skill051 = 8084,
	    Li_Skill052 = 8085,
	    Li_Skill053 = 8086,
	    Li_Skill054 = 8087,
	    Li_Skill055 = 8088,
	    Li_Skill056 = 8089,
	    Li_Skill057 = 8090,
	    Li_Skill058 = 8246,
	    Li_Skill059 = 10201,
	    Li_Skill060 = 10202,
	    Li_Skill061 = 10203,
	    Li_Skill062 = 10204,
	    Li_Skill063 = 10205,
	    Li_Skill064 = 10206,
	    Li_Skill065 = 10207,
	    Li_Skill066 = 10208,
	    Li_Skill067 = 10209,
	    Li_Skill068 = 10210,
	    Li_Skill069 = 10423,
	    Li_Skill070 = 10424,
	    Li_Skill071 = 10425,
	    Li_Skill072 = 10426,
    }

    #endregion Enum
}
