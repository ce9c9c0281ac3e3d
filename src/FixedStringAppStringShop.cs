/// <summary>
/// Holds the string IDs for the shop screens as a nested enum of explicit integers, with
/// STRING_COUNT equal to its 71 members. Buttons and history labels come first at 1447–1469. The
/// title, flow text and purchase dialogs fill 1753–1783 without a gap, and later additions are
/// scattered up to 11388.
/// </summary>
public class FixedStringAppStringShop
{
    /// <summary>
    /// Maintained by hand; it equals the 71 members now declared, a figure the compiler does not
    /// check.
    /// </summary>
    public const int STRING_COUNT = 71;

    /// <summary>
    /// Declaration order is not value order: Sp_Dialog_Title10 (1777) is declared ahead of
    /// Sp_Dialog_Text10 (1775) and Sp_Dialog_Text11 (1776). Because every value is explicit, moving
    /// a line changes nothing. A new ID must still be checked against all values, since C# does not
    /// reject duplicates.
    /// </summary>
    public enum ID
    {
        /// <summary>
        /// Six button IDs at 1447–1452 open an unbroken run that continues through Sp_UseCount at
        /// 1469.
        /// </summary>
        Sp_Btn01 = 1447,
        Sp_Btn02 = 1448,
        Sp_Btn03 = 1449,
        Sp_Btn04 = 1450,
        Sp_Btn05 = 1451,
        Sp_Btn06 = 1452,
        /// <summary>
        /// Sp_ManagerText at 1453 sits between the buttons and the law buttons, inside the same
        /// run.
        /// </summary>
        Sp_ManagerText = 1453,
        Sp_Btn_Law01 = 1454,
        Sp_Btn_Law02 = 1455,
        Sp_Btn_Buy = 1456,
        Sp_InfoSet01 = 1457,
        Sp_InfoSet02 = 1458,
        Sp_Text01 = 1459,
        Sp_Text02 = 1460,
        Sp_InfoSet03 = 1461,
        Sp_GetHistory = 1462,
        Sp_UseHistory = 1463,
        Sp_GetDate = 1464,
        Sp_Money = 1465,
        Sp_GetCount = 1466,
        Sp_UseDate = 1467,
        Sp_Usefulness = 1468,
        Sp_UseCount = 1469,

        /// <summary> Sp画面タイトル「買い物…」の</summary>

        Sp_Title01  = 1753,

        /// <summary> Sp画面タイトル「買い物…」の流し込み（１行目）</summary>

        Sp_Title01_FlowText01 = 1754,

        /// <summary> Sp画面タイトル「買い物…」の流し込み（２行目）</summary>

        Sp_Title01_FlowText02 = 1755,

        /// <summary> Sp画面タイトル「買い物…」の流し込み（３行目）</summary>

        Sp_Title01_FlowText03 = 1756,

        /// <summary> Sp認証エラー-「この商品品切れのため購入できません」ダイアログ</summary>

        Sp_Dialog_Title01 = 1757,

        /// <summary> Sp認証エラー-テキスト</summary>

        Sp_Dialog_Text01  = 1758,
        /// <summary> Sp認証エラー-「この商品品切れのため購入できません」ダイアログ</summary>

        Sp_Dialog_Title02 = 1759,

        /// <summary> Sp認証エラー-テキスト</summary>

        Sp_Dialog_Text02 = 1760,

        /// <summary> 概要欄からのダイアログ（lawリンク1)</summary>

        Sp_Dialog_Title03 = 1761,
        /// <summary> 概要欄からのダイアログ（lawリンク1）</summary>

        Sp_Dialog_Text03 = 1762,

        /// <summary> 概要欄からのダイアログ（lawリンク2)</summary>

        Sp_Dialog_Title04 = 1763,

        /// <summary> 概要欄からのダイアログ（lawリンク2）</summary>

        Sp_Dialog_Text04 = 1764,

        /// <summary> Spトランザクションメイン画面入力項目ダイアログ</summary>

        Sp_Dialog_Title05 = 1765,

        /// <summary> Spトランザクション(1枚)確認ダイアログタイトル</summary>

        Sp_Dialog_Title06 = 1766,

        /// <summary> Spトランザクション(1枚)確認ダイアログ表題</summary>

        Sp_Dialog_Text05 = 1767,

        /// <summary> Spトランザクション(10枚)確認ダイアログ</summary>

        Sp_Dialog_Title07 = 1768,

        /// <summary> Spトランザクション(10枚)確認ダイアログ表題</summary>

        Sp_Dialog_Text06 = 1769,

        /// <summary> Spトランザクション認証ダイアログタイトル</summary>

        Sp_Dialog_Title08 = 1770,

        /// <summary> Spトランザクション認証ダイアログ表題</summary>

        Sp_Dialog_Text07 = 1771,

        /// <summary> Spトランザクション入力ダイアログタイトル</summary>

        Sp_Dialog_Title09 = 1772,

        /// <summary> Spトランザクション入力ダイアログ表題</summary>

        Sp_Dialog_Text08 = 1773,

        /// <summary> Spトランザクション入力ダイアログ表題(トランザクション入力ダイアログ)</summary>

        Sp_Dialog_Text09  = 1774,

        /// <summary> Spトランザクション入力ダイアログ項目(Ex:入力欄)</summary>

        Sp_Dialog_Title10 = 1777,

        /// <summary> Spトランザクション入力ダイアログ項目(Ex:一番左の項目)</summary>

        Sp_Dialog_Text10  = 1775,

        /// <summary> Spトランザクション入力ダイアログ項目テキスト(Ex:一番左の項目)</summary>

        Sp_Dialog_Text11  = 1776,

        /// <summary> Sp購読制トランザクションの流し文上部(Ex.ソーシャルゲーム共通ポイント)</summary>

        Sp_Dialog_Text12  = 1778,

        /// <summary> Sp購読制トランザクションの拡張文左項目(Ex:入力欄)</summary>

        Sp_Dialog_Title11  = 1779,

        /// <summary> Sp購読制トランザクションの流し文中央項目(Ex.一番左の項目)</summary>

        Sp_Dialog_Text13 = 1780,
        /// <summary> Sp購読制トランザクションの確認ダイアログタイトル(Ex.購読制-確認ダイアログ)</summary>

        Sp_Dialog_Title12 = 1781,

        /// <summary> Sp購読制トランザクションの確認ダイアログ表題(Ex.必要ソーシャルゲームポイント)</summary>

        Sp_Dialog_Text14 = 1782,

        /// <summary> Sp購読制トランザクションの認証ダイアログタイトル(Ex.VIPｼｰﾄ使用の認証)</summary>

        Sp_Dialog_Title13 = 1783,

        /// <summary> Spトランザクション(12,000ジュエル)ダイアログタイトル</summary>

        Sp_Dialog_Title015 = 2183,

        /// <summary> Sp上部UIの残りﾛｰﾘ文字列</summary>

        Sp_BlankText02 = 2567,
         
        /// <summary>
        /// Purchase log texts at 3436–3441 cover one and ten purchases, their Onerous forms, a
        /// TimeOver and a Handover entry.
        /// </summary>
        Sp_Log_One = 3436,
        Sp_Log_Ten = 3437,
        Sp_Log_One_Onerous = 3438,
        Sp_Log_Ten_Onerous = 3439,
        Sp_Log_TimeOver = 3440,
        Sp_Log_Handover = 3441,

        /// <summary>
        /// Sp_Log_Free stands apart at 3477, not next to the other log IDs.
        /// </summary>
        Sp_Log_Free = 3477,

        ///<summary>備品交換画面の流し込み文</summary>
        Sp_Text03 = 6269,

        ///<summary> -ボタン</summary> 
        Sp_Btn_Minus = 6270,

        ///<summary> +ボタン</summary> 
        Sp_Btn_Plus = 6271,
        
        ///<summary> 見出し1</summary> 
        Sp_Heading01 = 6712,

        ///<summary> 見出し2</summary> 
        Sp_Heading02 = 6713,

        ///<summary> ナビボタン</summary> 
        Sp_NaviText = 6714,

        // Play Store決済Lv1のタイトル文字
        Sp_Dialog_Text15 = 11385,

        // Play Store決済Lv2のタイトル文字
        Sp_Dialog_Text16 = 11388,
    }
}
