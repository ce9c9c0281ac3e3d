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
public class FixedStringAppStringD_Push
{
    #region Define

    /// <summary>
    /// Holds 82, which counts Pu_Title together with Pu_Text01 to Pu_Text81, not the text members
    /// alone. It is a literal kept equal by hand.
    /// </summary>
    public const int STRING_COUNT = 82;

    #endregion Define

    #region Enum

    //AppStringD.csのIDテーブル番号の列挙
    public enum ID
    {
	    /// <summary>
	    /// Pu_Title at 2666 and Pu_Text01 to 03 at 2667 to 2669 form one consecutive run.
	    /// </summary>
	    Pu_Title = 2666,
	    Pu_Text01 = 2667,
	    Pu_Text02 = 2668,
	    Pu_Text03 = 2669,
	    /// <summary>
	    /// The value jumps from 2669 to 11429. Pu_Text04 to Pu_Text57 take 11429 to 11482, which is
	    /// 54 values.
	    /// </summary>
	    Pu_Text04 = 11429,
	    Pu_Text05 = 11430,
	    Pu_Text06 = 11431,
	    Pu_Text07 = 11432,
	    Pu_Text08 = 11433,
	    Pu_Text09 = 11434,
	    Pu_Text10 = 11435,
	    Pu_Text11 = 11436,
	    Pu_Text12 = 11437,
	    Pu_Text13 = 11438,
	    Pu_Text14 = 11439,
	    Pu_Text15 = 11440,
	    Pu_Text16 = 11441,
	    Pu_Text17 = 11442,
	    Pu_Text18 = 11443,
	    Pu_Text19 = 11444,
	    Pu_Text20 = 11445,
	    Pu_Text21 = 11446,
	    Pu_Text22 = 11447,
	    Pu_Text23 = 11448,
	    Pu_Text24 = 11449,
	    Pu_Text25 = 11450,
	    Pu_Text26 = 11451,
	    Pu_Text27 = 11452,
	    Pu_Text28 = 11453,
	    Pu_Text29 = 11454,
	    Pu_Text30 = 11455,
	    Pu_Text31 = 11456,
	    Pu_Text32 = 11457,
	    Pu_Text33 = 11458,
	    Pu_Text34 = 11459,
	    Pu_Text35 = 11460,
	    Pu_Text36 = 11461,
	    Pu_Text37 = 11462,
	    Pu_Text38 = 11463,
	    Pu_Text39 = 11464,
	    Pu_Text40 = 11465,
	    Pu_Text41 = 11466,
	    Pu_Text42 = 11467,
	    Pu_Text43 = 11468,
	    Pu_Text44 = 11469,
	    Pu_Text45 = 11470,
	    Pu_Text46 = 11471,
	    Pu_Text47 = 11472,
	    Pu_Text48 = 11473,
	    Pu_Text49 = 11474,
	    Pu_Text50 = 11475,
	    Pu_Text51 = 11476,
	    Pu_Text52 = 11477,
	    Pu_Text53 = 11478,
	    Pu_Text54 = 11479,
	    Pu_Text55 = 11480,
	    Pu_Text56 = 11481,
	    Pu_Text57 = 11482,
	    /// <summary>
	    /// Pu_Text58 to Pu_Text81 take 11682 to 11705. That is 24 values, since 11705 - 11682 + 1 =
	    /// 24.
	    /// </summary>
	    Pu_Text58 = 11682,
	    Pu_Text59 = 11683,
	    Pu_Text60 = 11684,
	    Pu_Text61 = 11685,
	    Pu_Text62 = 11686,
	    Pu_Text63 = 11687,
	    Pu_Text64 = 11688,
	    Pu_Text65 = 11689,
	    Pu_Text66 = 11690,
	    Pu_Text67 = 11691,
	    Pu_Text68 = 11692,
	    Pu_Text69 = 11693,
	    Pu_Text70 = 11694,
	    Pu_Text71 = 11695,
	    Pu_Text72 = 11696,
	    Pu_Text73 = 11697,
	    Pu_Text74 = 11698,
	    Pu_Text75 = 11699,
	    Pu_Text76 = 11700,
	    Pu_Text77 = 11701,
	    Pu_Text78 = 11702,
	    Pu_Text79 = 11703,
	    Pu_Text80 = 11704,
	    Pu_Text81 = 11705,
    }

    #endregion Enum
}
