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
public class FixedStringAppStringD_LinkSkill_Text
{
    #region Define

    /// <summary>
    /// Holds 81, the number of members below, kept equal by hand. The values span 1323 to 10439, so
    /// this count is not their range.
    /// </summary>
    public const int STRING_COUNT = 81;

    #endregion Define

    #region Enum

    //AppStringD.csのIDテーブル番号の列挙
    public enum ID
    {
	    /// <summary>
	    /// The first fourteen members hold the consecutive values 1323 to 1336. Use the member
	    /// names exactly as they are declared.
	    /// </summary>
	    Li_Skill_Text001 = 1323,
	    Li_Skill_Text002 = 1324,
	    Li_Skill_Text003 = 1325,
	    Li_Skill_Text04 = 1326,
	    Li_Skill_Text05 = 1327,
	    Li_Skill_Text06 = 1328,
	    Li_Skill_Text07 = 1329,
	    Li_Skill_Text008 = 1330,
	    Li_Skill_Text009 = 1331,
	    Li_Skill_Text010 = 1332,
	    Li_Skill_Text011 = 1333,
	    Li_Skill_Text012 = 1334,
	    Li_Skill_Text013 = 1335,
	    Li_Skill_Text014 = 1336,
	    /// <summary>
	    /// Li_Skill_Text015 stands alone at 2174. The next member resumes at 2321, so 2175 to 2320
	    /// match no member of this enum.
	    /// </summary>
	    Li_Skill_Text015 = 2174,
	    Li_Skill_Text016 = 2321,
	    Li_Skill_Text017 = 2322,
	    Li_Skill_Text018 = 2323,
	    Li_Skill_Text019 = 2324,
	    Li_Skill_Text020 = 2325,
	    Li_Skill_Text021 = 2326,
	    Li_Skill_Text022 = 2327,
	    Li_Skill_Text023 = 2328,
	    Li_Skill_Text024 = 2329,
	    Li_Skill_Text025 = 2330,
	    Li_Skill_Text026 = 2331,
	    Li_Skill_Text027 = 2332,
	    Li_Skill_Text028 = 2333,
	    Li_Skill_Text029 = 2334,
	    Li_Skill_Text030 = 2335,
	    Li_Skill_Text031 = 2336,
	    Li_Skill_Text032 = 2337,
	    Li_Skill_Text033 = 2338,
	    Li_Skill_Text034 = 2339,
	    Li_Skill_Text035 = 2340,
	    Li_Skill_Text036 = 2341,
	    Li_Skill_Text037 = 2342,
	    /// <summary>
	    /// Li_Skill_Text038 to 050 take 7772 to 7784. These follow straight on from Li_Skill050 at
	    /// 7771 in FixedStringAppStringD_LinkSkili.
	    /// </summary>
	    Li_Skill_Text038 = 7772,
	    Li_Skill_Text039 = 7773,
	    Li_Skill_Text040 = 7774,
	    Li_Skill_Text041 = 7775,
	    Li_Skill_Text042 = 7776,
	    Li_Skill_Text043 = 7777,
	    Li_Skill_Text044 = 7778,
	    Li_Skill_Text045 = 7779,
	    Li_Skill_Text046 = 7780,
	    Li_Skill_Text047 = 7781,
	    Li_Skill_Text048 = 7782,
	    Li_Skill_Text049 = 7783,
	    Li_Skill_Text050 = 7784,
	    Li_Skill_Text051 = 8091,
	    Li_Skill_Text052 = 8092,
	    Li_Skill_Text053 = 8093,
	    Li_Skill_Text054 = 8094,
	    Li_Skill_Text055 = 8095,
	    Li_Skill_Text056 = 8096,
	    Li_Skill_Text057 = 8097,
	    Li_Skill_Text058 = 8098,
	    Li_Skill_Text059 = 9447,
	    Li_Skill_Text060 = 9448,
	    Li_Skill_Text061 = 9449,
	    Li_Skill_Text062 = 9450,
	    Li_Skill_Text063 = 9451,
	    Li_Skill_Text064 = 9452,
	    Li_Skill_Text065 = 9453,
	    Li_Skill_Text066 = 9454,
	    Li_Skill_Text067 = 9455,
	    Li_Skill_Text068 = 9456,
	    /// <summary>
	    /// The last run, Li_Skill_Text069 to 081, covers 10427 to 10439. That is thirteen
	    /// consecutive values, since 10439 - 10427 + 1 = 13 and 081 - 069 + 1 = 13.
	    /// </summary>
	    Li_Skill_Text069 = 10427,
	    Li_Skill_Text070 = 10428,
	    Li_Skill_Text071 = 10429,
	    Li_Skill_Text072 = 10430,
	    Li_Skill_Text073 = 10431,
	    Li_Skill_Text074 = 10432,
	    Li_Skill_Text075 = 10433,
	    Li_Skill_Text076 = 10434,
	    Li_Skill_Text077 = 10435,
	    Li_Skill_Text078 = 10436,
	    Li_Skill_Text079 = 10437,
	    Li_Skill_Text080 = 10438,
	    Li_Skill_Text081 = 10439,
    }

    #endregion Enum
}
