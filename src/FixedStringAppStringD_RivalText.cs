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
public class FixedStringAppStringD_RivalText
{
    #region Define

    /// <summary>
    /// Holds 25, the literal count of RivalText000 to RivalText024, kept equal by hand.
    /// </summary>
    public const int STRING_COUNT = 25;

    #endregion Define

    #region Enum

    //AppStringD.csのIDテーブル番号の列挙
    public enum ID
    {
	    /// <summary>
	    /// RivalText000 to 010 take 5497 to 5507. These sit between Rival002 at 5496 and Rival003
	    /// at 5508.
	    /// </summary>
	    RivalText000 = 5497,
	    RivalText001 = 5498,
	    RivalText002 = 5499,
	    RivalText003 = 5500,
	    RivalText004 = 5501,
	    RivalText005 = 5502,
	    RivalText006 = 5503,
	    RivalText007 = 5504,
	    RivalText008 = 5505,
	    RivalText009 = 5506,
	    RivalText010 = 5507,
	    RivalText011 = 6799,
	    RivalText012 = 6800,
	    /// <summary>
	    /// RivalText013 to 024 take 7736 to 7747, directly after Rival006 at 7735.
	    /// </summary>
	    RivalText013 = 7736,
	    RivalText014 = 7737,
	    RivalText015 = 7738,
	    RivalText016 = 7739,
	    RivalText017 = 7740,
	    RivalText018 = 7741,
	    RivalText019 = 7742,
	    RivalText020 = 7743,
	    RivalText021 = 7744,
	    RivalText022 = 7745,
	    RivalText023 = 7746,
	    RivalText024 = 7747,
    }

    #endregion Enum
}
