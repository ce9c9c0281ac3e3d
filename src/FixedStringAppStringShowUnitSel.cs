/// <summary>
/// Holds the text IDs for show unit selection.
/// </summary>
public class FixedStringAppStringShowUnitSel
{
    /// <summary>
    /// Keep this equal to the number of ID members below.
    /// </summary>
    public const int STRING_COUNT = 29;

    public enum ID
    {
        /// <summary>
        /// ShowStart (75) has no screen prefix. The title block takes 977 to 980, followed by
        /// dialogs from 984.
        /// </summary>
        ShowStart = 75,
        Sh_Title01  = 977,
        Sh_Title01_FlowText01 = 978,
        Sh_Title01_FlowText02 = 979,
        Sh_Title01_FlowText03 = 980,

        /// <summary> Shダイアログ-ウマ-ダイアログ
        /// </summary>

        Sh_Dialog_Title01 = 984,

        /// <summary>
        /// Body text for Sh_Dialog_Title01 (984).
        /// </summary>
        Sh_Dialog_Text01 = 985,
        /// <summary> Shダイアログ-デッキ設定-ダイアログ
        /// </summary>

        Sh_Dialog_Title02 = 986,
        /// <summary> Shダイアログ-育成ウマ未設定-ダイアログ
        /// </summary>

        Sh_Dialog_Title03 = 987,

        /// <summary> Shダイアログ-デッキ未設定-ダイアログ</summary>

        Sh_Dialog_Title04 = 1998,

        /// <summary>  Sh上段アイコン「SubUnit」
        /// </summary>

        Sh_SubUnit = 2697,
        /// <summary> Sh上段アイコン「ExUnit」
        /// </summary>

        Sh_ExUnit = 2698,
        /// <summary> Sh上段アイコン「公開ユニット枠_1」
        /// </summary>

        Sh_1 = 2700,
        /// <summary> Sh上段アイコン「公開ユニット枠_2」
        /// </summary>

        Sh_2 = 2706,
        /// <summary> Sh上段アイコン「公開ユニット枠_3」
        /// </summary>

        Sh_3 = 2707,
        /// <summary> Sh上段アイコン「公開ユニット枠_4」
        /// </summary>

        Sh_4 = 2708,
        /// <summary> Sh上段アイコン「公開ユニット枠_5」
        /// </summary>

        Sh_5 = 2709,
        /// <summary> Sh上段アイコン「メインカード」
        /// </summary>

        Sh_MainUnit = 2710,

        /// <summary> Sh足りなかった特別公開カードの描画用文字列</summary>

        Sh_OriginalCast = 3446,

        /// <summary> Sh不足分の公開ユニットの描画用文字列</summary>

        Sh_BlankText = 3456,

        /// <summary> Sh画面タイトル2</summary>

        Sh_Title02 = 3870,

        /// <summary> Sh画面タイトル2の流し込み（１行目）</summary>

        Sh_Title02_FlowText01 = 3871,

        /// <summary> Sh画面タイトル2の流し込み（２行目）</summary>

        Sh_Title02_FlowText02 = 3872,

        /// <summary> Sh画面タイトル2の流し込み（３行目）</summary>

        Sh_Title02_FlowText03 = 3873,

        /// <summary> Shダイアログ-シャープ付与
        /// </summary>

        Sh_Dialog_Title05 = 3874,

        /// <summary>
        /// Edit text. The dialog texts at 7035 to 7037 interleave text, title and text.
        /// </summary>
        Sh_Edit = 4126,
        Sh_Dialog_Text02 = 7035,
        Sh_Dialog_Title06 = 7036,
        Sh_Dialog_Text03 = 7037,
    }
}
