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
public class FixedStringAppStringD_Loop
{
    #region Define

    /// <summary>
    /// Holds 21, the literal count of Loop000 plus Loop001 to Loop020. It must be updated together
    /// with the enum.
    /// </summary>
    public const int STRING_COUNT = 21;

    #endregion Define

    #region Enum

    //AppStringD.csのIDテーブル番号の列挙
    public enum ID
    {
	    Loop001 = 3947,
	    Loop002 = 3948,
	    Loop003 = 3949,
	    Loop004 = 3950,
	    Loop005 = 3951,
	    Loop006 = 3952,
	    Loop007 = 3953,
	    Loop008 = 3954,
	    Loop009 = 3955,
	    Loop010 = 3956,
	    Loop011 = 3957,
	    Loop012 = 3958,
	    Loop013 = 3959,
	    Loop014 = 3960,
	    Loop015 = 3961,
	    Loop016 = 3962,
	    Loop017 = 3963,
	    Loop018 = 3964,
	    Loop019 = 3965,
	    Loop020 = 3966,
	    /// <summary>
	    /// Loop000 is declared last and holds the highest value, 3968, so sorting by value places
	    /// it after Loop020 at 3966. The value 3967 between them matches no member.
	    /// </summary>
	    Loop000 = 3968,
    }

    #endregion Enum
}
