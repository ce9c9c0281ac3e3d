/// <summary>
/// Holds the text IDs for the scout screen: titles, dialogs, and button texts for several scout
/// kinds.
/// </summary>
public class FixedStringAppStringScout
{
    /// <summary>
    /// Keep this equal to the number of ID members below.
    /// </summary>
    public const int STRING_COUNT = 66;

    public enum ID
    {
        /// <summary> Sc画面タイトル「スカウト…」の</summary>

        Sc_Title01 = 2147,

        /// <summary> Sc画面タイトル「スカウト…」の流し込み（１行目）</summary>

        Sc_Title01_FlowText01 = 2148,

        /// <summary> Sc画面タイトル「スカウト…」の流し込み（２行目）</summary>

        Sc_Title01_FlowText02 = 2149,

        /// <summary> Sc画面タイトル「スカウト…」の流し込み（３行目）</summary>

        Sc_Title01_FlowText03 = 2150,

        /// <summary> Scダイアログ-スカウト1回-</summary>

        Sc_Dialog_Title01 = 2152,
        /// <summary> Scダイアログ-スカウト10回-</summary>

        Sc_Dialog_Title02 = 2153,
        /// <summary> Scダイアログ-スカウト50回-</summary>

        Sc_Dialog_Title03 = 2154,
        /// <summary> Scダイアログ-スカウト100回-</summary>

        Sc_Dialog_Title04 = 2155,
        /// <summary> Scダイアログ-スカウト200回-</summary>

        Sc_Dialog_Title05 = 2156,

        /// <summary>
        /// Follows the 200-times dialog (2156) in the same scout-count dialog series.
        /// </summary>
        Sc_Dialog_Title06 = 2157,
        /// <summary> Sc選択ボタン-スカウト1回</summary>

        Sc_Select_One = 2166,

        /// <summary> Sc選択ボタン-スカウト10回</summary>

        Sc_Select_Ten = 2167,

        /// <summary> ガチャダイアログ-挑戦回数付与</summary>

        Sc_Dialog_Text01 = 2169,

        /// <summary> ガチャダイアログ-連続挑戦回数UP-</summary>

        Sc_Dialog_Text02 = 2170,

        /// <summary> ガチャダイアログ-Stepup-</summary>

        Sc_Dialog_Text03 = 2171,

        /// <summary> ガチャダイアログ-Stepup-</summary>

        Sc_Dialog_Text04 = 2172,

        /// <summary> ガチャダイアログ-Stepup-</summary>

        Sc_Dialog_Text05 = 2173,

        /// <summary> ガチャダイアログ-天井-搭載</summary>

        Sc_Dialog_Text06 = 2388,

        /// <summary> ガチャダイアログ-天井-到達</summary>

        Sc_Dialog_Text07 = 2389,

        /// <summary> 1回スカウト</summary>

        Sc_Btn01 = 2393,

        /// <summary> 10回スカウト</summary>

        Sc_Btn02 = 2394,

        /// <summary> Sc-上段UI表示セット</summary>

        Sc_InfoSet01 = 2395,

        /// <summary> Sc今回のスカウト結果表示画像ﾃｷｽﾄ</summary>

        Sc_NoBtn01 = 2396,

        /// <summary> Sc今回のスカウト結果表示ボタン(スタート)</summary>

        Sc_NoBtn02 = 2397,

        /// <summary> Sc今回のスカウト結果表示ボタン(ﾛｰﾙﾊﾞｯｸ)</summary>

        Sc_NoBtn03 = 2398,

        /// <summary>
        /// 2399 to 2409 are used as a continuous series of button and info set texts following
        /// Sc_NoBtn03.
        /// </summary>
        Sc_NoBtn04 = 2399,

        /// <summary>
        /// Free-type button pair, 2400 and 2401.
        /// </summary>
        Sc_FrBtn01 = 2400,

        /// <summary>
        /// Second free-type button.
        /// </summary>
        Sc_FrBtn02 = 2401,

        /// <summary>
        /// Start-type button pair, 2402 and 2403.
        /// </summary>
        Sc_StBtn01 = 2402,

        /// <summary>
        /// Second start-type button.
        /// </summary>
        Sc_StBtn02 = 2403,

        /// <summary>
        /// A single text between the button pairs.
        /// </summary>
        Sc_Paid = 2404,

        /// <summary>
        /// Info set that divides the St buttons from the Co and Ev buttons.
        /// </summary>
        Sc_InfoSet02 = 2405,

        /// <summary>
        /// The only Co button in this range; Sc_MedalCoBtn01 comes much later.
        /// </summary>
        Sc_CoBtn01 = 2406,

        /// <summary>
        /// Ev button pair, 2407 and 2408; the free variants are at 7583 and 7584.
        /// </summary>
        Sc_EvBtn01 = 2407,

        /// <summary>
        /// Second Ev button.
        /// </summary>
        Sc_EvBtn02 = 2408,

        /// <summary>
        /// Last number of the 2395 to 2410 block before Sc_Btn03.
        /// </summary>
        Sc_InfoSet03 = 2409,

        /// <summary> Sc戻るボタン</summary>

        Sc_Btn03 = 2410,

        /// <summary> Scメモリアルサンプル_ボタン押してください文字</summary>

        Sc_InfoSet04 = 7577,

        /// <summary>
        /// Button that sits between the memorial sample info sets 7577 and 7579.
        /// </summary>
        Sc_Btn04 = 7578,

        /// <summary> Scメモリアルサンプル_新着テキスト</summary>

        Sc_InfoSet05 = 7579,

        /// <summary>
        /// Info set after Sc_InfoSet05.
        /// </summary>
        Sc_InfoSet06 = 7580,

        /// <summary>
        /// Free variants of Sc_EvBtn01 and 02; 7581 and 7582 are not used here.
        /// </summary>
        Sc_EvBtnFree01 = 7583,

        /// <summary>
        /// Second free Ev button.
        /// </summary>
        Sc_EvBtnFree02 = 7584,

        /// <summary> Scメモリアルサンプル結果演出スキップボタン</summary>

        Sc_ReBtn01 = 7587,

        /// <summary>
        /// Between the result skip (7587) and the auto-display skip (7589).
        /// </summary>
        Sc_ReBtn02 = 7588,

        /// <summary> Sc自動表示メモリアルサンプルのスキップ</summary>

        Sc_ReBtn03 = 7589,

        /// <summary> Scメモリアルサンプルの結果演出終了ボタンテキスト</summary>

        Sc_StBtnFinish = 7590,

        /// <summary> ガチャダイアログ-合格〜</summary>

        Sc_Dialog_Text08 = 8010,

        /// <summary> ガチャダイアログ-不合格〜</summary>

        Sc_Dialog_Text09 = 8011,

        /// <summary> Scダイアログ（ガチャ紹介ベルモットボタン押下時ダイアログ題名）</summary>

        Sc_Dialog_Title07 = 8012,

        /// <summary> ガチャダイアログ（メモリアルガチャ紹介ベルモットボタン押下時ダイアログ題名）</summary>

        Sc_Dialog_Text10 = 8013,

        /// <summary> ガチャダイアログ（メモリアルガチャ紹介ベルモットボタン押下時ダイアログ題名ツキ）</summary>

        Sc_Dialog_Text11 = 8015,

        // タイトル
        Sc_Btn05 = 8177,

        /// <summary> ガチャダイアログ-合格〜(メモリアルガチャ)</summary>

        Sc_Dialog_Text12 = 8216,

        /// <summary> ガチャダイアログ固有文言１</summary>

        Sc_Dialog_Text13= 8284,

        /// <summary> ガチャダイアログ固有文言２</summary>

        Sc_Dialog_Text14= 8285,

        /// <summary> 全部スカウトボタン</summary>

        Sc_BdReBtn01 = 10862,

        /// <summary>メダルで交換ボタン</summary>

        Sc_MedalCoBtn01 = 11209,
        /// <summary>The next eight: value is a guess: no caller or data gives its row (ids from 11800 are past every known one).</summary>
        ScoutText11 = 11800,
        ScoutText12 = 11801,
        SelectMedalSD = 11802,
        SelectMedalScoutInfo = 11803,
        RevaivalActive = 11804,
        RevaivalActiveMedal = 11805,
        Common_YellEffect = 11806,
        Common_YellPositionGetCount = 11807,
    }
}
