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
public class FixedStringAppStringD_Rival
{
    #region Define

    /// <summary>
    /// Holds 15, the literal count of Rival000 to Rival014. Numbering starts at 000, so the last
    /// name is one below the count.
    /// </summary>
    public const int STRING_COUNT = 15;

    #endregion Define

    #region Enum

    //AppStringD.csのIDテーブル番号の列挙
    public enum ID
    {
	    /// <summary>
	    /// Rival000 to 002 hold 5494 to 5496. Rival003 jumps to 5508 because 5497 to 5507 belong to
	    /// RivalText000 to 010.
	    /// </summary>
	    Rival000 = 5494,
	    Rival001 = 5495,
	    Rival002 = 5496,
	    Rival003 = 5508,
	    Rival004 = 7733,
	    Rival005 = 7734,
	    Rival006 = 7735,
	    Rival007 = 8257,
	    Rival008 = 8258,
	    Rival009 = 8259,
	    Rival010 = 8260,
	    Rival011 = 8261,
	    Rival012 = 8262,
	    Rival013 = 8263,
	    Rival014 = 8264,
    }

    #endregion Enum
}
