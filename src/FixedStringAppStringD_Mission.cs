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
public class FixedStringAppStringD_Mission
{
    #region Define

    /// <summary>
    /// Holds 10, the literal count of the members below, counting Mission and Result_Mission names
    /// alike. It must be kept equal by hand.
    /// </summary>
    public const int STRING_COUNT = 10;

    #endregion Define

    #region Enum

    //AppStringD.csのIDテーブル番号の列挙
    public enum ID
    {
	    Mission001 = 1031,
	    Mission002 = 1032,
	    Mission003 = 1033,
	    Mission004 = 1034,
	    /// <summary>
	    /// Members are declared in value order, not grouped by name. Mission005 at 8017 therefore
	    /// comes after Result_Mission003 at 2319.
	    /// </summary>
	    Result_Mission001 = 2107,
	    Result_Mission002 = 2108,
	    Result_Mission003 = 2319,
	    Mission005 = 8017,
	    Result_Mission004 = 8018,
	    Result_Mission005 = 8019,
    }

    #endregion Enum
}
