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
public class FixedStringAppStringD_Program
{
    #region Define

    /// <summary>
    /// Holds 54, the literal member count, kept equal to the enum by hand.
    /// </summary>
    public const int STRING_COUNT = 54;

    #endregion Define

    #region Enum

    //AppStringD.csのIDテーブル番号の列挙
    public enum ID
    {
	    /// <summary>
	    /// Program001 to 008 hold 525 to 532. This fills the space between Li_Skill014 at 524 and
	    /// Performance001 at 533.
	    /// </summary>
	    Program001 = 525,
	    Program002 = 526,
	    Program003 = 527,
	    Program004 = 528,
	    Program005 = 529,
	    Program006 = 530,
	    Program007 = 531,
	    Program008 = 532,
	    /// <summary>
	    /// Program009 to 018 take 4116 to 4125, directly after Performance013 at 4115.
	    /// </summary>
	    Program009 = 4116,
	    Program010 = 4117,
	    Program011 = 4118,
	    Program012 = 4119,
	    Program013 = 4120,
	    Program014 = 4121,
	    Program015 = 4122,
	    Program016 = 4123,
	    Program017 = 4124,
	    Program018 = 4125,
	    Program019 = 4634,
	    Program020 = 5138,
	    Program021 = 5139,
	    Program022 = 5140,
	    Program023 = 5141,
	    Program024 = 5142,
	    Program025 = 7020,
	    Program026 = 7021,
	    Program027 = 7022,
	    Program028 = 7023,
	    Program029 = 7024,
	    Program030 = 7520,
	    Program031 = 8275,
	    Program032 = 8276,
	    Program033 = 8277,
	    Program034 = 8278,
	    Program035 = 8279,
	    Program036 = 8280,
	    Program037 = 8281,
	    Program038 = 8282,
	    Program039 = 8283,
	    Program040 = 10352,
	    Program041 = 10353,
	    Program042 = 10354,
	    Program043 = 10355,
	    Program044 = 10356,
	    Program045 = 10357,
	    /// <summary>
	    /// Program046 to 054 take 11506 to 11514. Performance134 follows at 11515.
	    /// </summary>
	    Program046 = 11506,
	    Program047 = 11507,
	    Program048 = 11508,
	    Program049 = 11509,
	    Program050 = 11510,
	    Program051 = 11511,
	    Program052 = 11512,
	    Program053 = 11513,
	    Program054 = 11514,
    }

    #endregion Enum
}
