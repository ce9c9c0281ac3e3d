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
public class FixedStringAppStringD_RookieText
{
    #region Define

    /// <summary>
    /// Holds 9, the literal member count, matching the nine members below.
    /// </summary>
    public const int STRING_COUNT = 9;

    #endregion Define

    #region Enum

    //AppStringD.csのIDテーブル番号の列挙
    public enum ID
    {
	    /// <summary>
	    /// All nine members form one consecutive run, 1385 to 1393. It begins right after
	    /// M_Detail005 at 1384.
	    /// </summary>
	    RookieText001 = 1385,
	    RookieText002 = 1386,
	    RookieText003 = 1387,
	    RookieText004 = 1388,
	    RookieText005 = 1389,
	    RookieText006 = 1390,
	    RookieText007 = 1391,
	    RookieText008 = 1392,
	    RookieText009 = 1393,
    }

    #endregion Enum
}
