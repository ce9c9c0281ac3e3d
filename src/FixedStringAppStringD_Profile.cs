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
public class FixedStringAppStringD_Profile
{
    #region Define

    /// <summary>
    /// Holds 82, the literal member count. It must be changed by hand when members are added or
    /// removed.
    /// </summary>
    public const int STRING_COUNT = 82;

    #endregion Define

    #region Enum

    //AppStringD.csのIDテーブル番号の列挙
    public enum ID
    {
	    /// <summary>
	    /// Profile001 stands alone at 31, the smallest value in any of these enums. The next member
	    /// jumps to 276.
	    /// </summary>
	    Profile001 = 31,
	    /// <summary>
	    /// Profile002 to Profile039 form one consecutive run from 276 to 313. That is 38 values,
	    /// since 313 - 276 + 1 = 38.
	    /// </summary>
	    Profile002 = 276,
	    Profile003 = 277,
	    Profile004 = 278,
	    Profile005 = 279,
	    Profile006 = 280,
	    Profile007 = 281,
	    Profile008 = 282,
	    Profile009 = 283,
	    Profile010 = 284,
	    Profile011 = 285,
	    Profile012 = 286,
	    Profile013 = 287,
	    Profile014 = 288,
	    Profile015 = 289,
	    Profile016 = 290,
	    Profile017 = 291,
	    Profile018 = 292,
	    Profile019 = 293,
	    Profile020 = 294,
	    Profile021 = 295,
	    Profile022 = 296,
	    Profile023 = 297,
	    Profile024 = 298,
	    Profile025 = 299,
	    Profile026 = 300,
	    Profile027 = 301,
	    Profile028 = 302,
	    Profile029 = 303,
	    Profile030 = 304,
	    Profile031 = 305,
	    Profile032 = 306,
	    Profile033 = 307,
	    Profile034 = 308,
	    Profile035 = 309,
	    Profile036 = 310,
	    Profile037 = 311,
	    Profile038 = 312,
	    Profile039 = 313,
	    /// <summary>
	    /// Profile040 at 4016 and Profile041 at 6484 each stand alone. Every value between them and
	    /// their neighbours casts to an ID that Enum.IsDefined rejects.
	    /// </summary>
	    Profile040 = 4016,
	    Profile041 = 6484,
	    Profile042 = 8639,
	    Profile043 = 8640,
	    Profile044 = 8641,
	    Profile045 = 8642,
	    Profile046 = 9351,
	    Profile047 = 9352,
	    Profile048 = 9353,
	    Profile049 = 9354,
	    Profile050 = 9355,
	    Profile051 = 9356,
	    Profile052 = 9357,
	    Profile053 = 9358,
	    Profile054 = 9359,
	    Profile055 = 9360,
	    Profile056 = 9361,
	    Profile057 = 9362,
	    Profile058 = 9363,
	    Profile059 = 9364,
	    Profile060 = 9365,
	    Profile061 = 9366,
	    Profile062 = 9367,
	    Profile063 = 9368,
	    Profile064 = 9369,
	    Profile065 = 9370,
	    Profile066 = 9401,
	    /// <summary>
	    /// Profile067 stands alone at 10626. Profile068 to 082 then run from 10757 to 10771,
	    /// fifteen values.
	    /// </summary>
	    Profile067 = 10626,
	    Profile068 = 10757,
	    Profile069 = 10758,
	    Profile070 = 10759,
	    Profile071 = 10760,
	    Profile072 = 10761,
	    Profile073 = 10762,
	    Profile074 = 10763,
	    Profile075 = 10764,
	    Profile076 = 10765,
	    Profile077 = 10766,
	    Profile078 = 10767,
	    Profile079 = 10768,
	    Profile080 = 10769,
	    Profile081 = 10770,
	    Profile082 = 10771,
    }

    #endregion Enum
}
