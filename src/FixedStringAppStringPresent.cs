/// <summary>
/// Gives fixed integer IDs to the present-box strings through a nested enum, with a STRING_COUNT
/// equal to its 48 members. The IDs cover the list and history tabs, the receive buttons and limit
/// labels. They also cover dialogs for items that cannot be received because a limit is reached,
/// and the blank-row texts that the doc comments describe for short lists.
/// </summary>
public class FixedStringAppStringPresent
{
    /// <summary>
    /// Maintained by hand; it matches the 48 members from 115 to 6718, a figure the compiler never
    /// checks.
    /// </summary>
    public const int STRING_COUNT = 48;

    /// <summary>
    /// Values are explicit and irregular: 121 is skipped between Pr_Text02 (120) and Pr_Number
    /// (122). Dialog bodies drop the leading zero after Text03, as in Pr_Dialog_Text4 and
    /// Pr_Dialog_Text10, so names must be used exactly as declared.
    /// </summary>
    public enum ID
    {
        // タブのリムライトテキスト
        Pr_TabR_List                        = 115,
        /// <summary>
        /// Second tab label at 116, directly after Pr_TabR_List under the same tab comment.
        /// </summary>
        Pr_TabR_History                     = 116,

        /// <summary>プレゼントを受け取るボタン文字</summary>

        Receive                             = 117,

        /// <summary>全部受け取るボタン文字</summary>

        AllReceive                          = 118,

        /// <summary>プレゼントボックスの流れの登録情報の説明1行目</summary>

        Pr_Text01                           = 119,

        /// <summary>プレゼントボックスの流れの登録情報の説明2行目</summary>

        Pr_Text02                           = 120,

        /// <summary>上限情報の通常テキスト</summary>

        Pr_Number                           = 122,

        /// <summary>プレゼント一覧ナビゲーションマネージャー数値</summary>

        Pr_ManagerText                      = 123,

        /// <summary>プレゼント一覧-表頭上部</summary>

        Pr_InfoSet01                        = 330,

        /// <summary>プレゼント履歴-表頭上部</summary>

        Pr_InfoSet02                        = 331,

        /// <summary>プレゼント履歴-表頭下部</summary>

        Pr_InfoSet03                        = 332,

        /// <summary>Pr画面タイトル「プレゼントボックス…」(タブ切り替えして出てくるテキストは別途指定)</summary>

        Pr_Title01                          = 1406,

        /// <summary>Pr画面タイトル「プレゼントボックス…」の流し込み（１行目）</summary>

        Pr_Title01_FlowText01               = 1407,

        /// <summary>Pr画面タイトル「プレゼントボックス…」の流し込み（２行目）</summary>

        Pr_Title01_FlowText02               = 1408,

        /// <summary>Pr画面タイトル「プレゼントボックス…」の流し込み（３行目）</summary>

        Pr_Title01_FlowText03               = 1409,

        /// <summary>Pr_ダイアログ-受け取り全て-確認</summary>

        Pr_Dialog_Title01                   = 1410,

        /// <summary>Pr_ダイアログ-受け取り全て-確認テキスト</summary>

        Pr_Dialog_Text01                    = 1411,

        /// <summary>Pr_ダイアログ-受け取り全て-確認テキスト</summary>

        Pr_Dialog_Text02                    = 1412,

        /// <summary>Pr_ダイアログ-受け取り全て-確認テキスト</summary>

        Pr_Dialog_Text03                    = 1413,

        /// <summary>Pr_ダイアログ-全て受け取り不可</summary>

        Pr_Dialog_Title02                   = 1414,

        /// <summary>Pr_ダイアログ-全て受け取り不可テキスト</summary>

        Pr_Dialog_Text4                     = 1415,

        /// <summary>Pr上限UI-メンバー数</summary>

        Pr_Member                           = 1416,

        /// <summary>Pr上限UI-ユニット欄拡張数</summary>

        Pr_Extend                           = 1417,

        /// <summary>Pr再生行動によるユニット保管データ溢れダイアログ</summary>

        Pr_Dialog_Title03                   = 1418,

        /// <summary>Pr再生行動によるユニット保管データ溢れダイアログ</summary>

        Pr_Dialog_Text5                     = 1419,

        /// <summary>Pr上限UI-スカウト石</summary>

        Pr_Scout                            = 1420,

        /// <summary>アイテム受け取り上限フィルターをかける-受け取り可能数</summary>

        Pr_Filter_Limit                     = 1506,

        /// <summary>アイテム受け取り上限フィルターをかける-種類別数量</summary>

        Pr_Filter_Type                      = 1507,

        /// <summary>「備品・ジュエルの上限到達により受け取れないアイテムがあります」上限ダイアログ</summary>

        Pr_Dialog_Title04                   = 1588,

        /// <summary>「備品・ジュエルの上限到達により受け取れないアイテムがあります」上限テキスト</summary>

        Pr_Dialog_Text6                     = 1589,

        /// <summary>「アイテムの上限到達により受け取れないアイテムがあります」上限ダイアログ</summary>

        Pr_Dialog_Title05                   = 1590,

        /// <summary>「アイテムの上限到達により受け取れないアイテムがあります」上限テキスト</summary>

        Pr_Dialog_Text7                     = 1591,

        /// <summary>「ジュエルの上限到達により受け取れないアイテムがあります」上限ダイアログ</summary>

        Pr_Dialog_Title06                   = 1592,

        /// <summary>「ジュエルの上限到達により受け取れないアイテムがあります」上限テキスト</summary>

        Pr_Dialog_Text8                     = 1593,

        /// <summary>期限付きアイテム期限表示</summary>

        Pr_Dialog_Title07                   = 1599,
        /// <summary>
        /// ItemDeadline, Limit_On and Limit_Off take 1600–1602, straight after Pr_Dialog_Title07
        /// (1599); the next member, Pr_Dialog_Title08, skips to 1606.
        /// </summary>
        ItemDeadline                        = 1600,
        /// <summary>
        /// The on and off limit labels sit at consecutive values, while a second off label,
        /// Limit_Off_02, lives apart at 2716.
        /// </summary>
        Limit_On                            = 1601,
        Limit_Off                           = 1602,

        /// <summary>NavまわりのLimitText-NavLimitDialog</summary>

        Pr_Dialog_Title08                   = 1606,

        /// <summary>Pr履歴画面内のフッターにおける行数が10未満の時、10行表示になるように挿入「前の人はこんなものをもらってるみたい」など</summary>

        Pr_BlankText01                      = 2564,

        /// <summary>Pr履歴画面内のフッターにおける行数が10未満の時、10行表示になるように挿入「次もまた受け取ってよ」など</summary>

        Pr_BlankText02                      = 2565,

        /// <summary>Prリスト画面内のフッターにおける行数が10未満の時、10行表示になるように挿入「前の人はこんなものをもらってないみたい」など</summary>

        Pr_BlankText03                      = 2704,

        /// <summary>
        /// Fourth blank-row text at 2705, next to Pr_BlankText03 (2704). Pr_BlankText01 and 02 sit
        /// at 2564 and 2565, so the four values form two separate runs.
        /// </summary>
        Pr_BlankText04                      = 2705,

        /// <summary>Pr上限UI-ユニット欄拡張数(ジュエルを溜めよう！ver)</summary>

        Limit_Off_02                        = 2716,

        /// <summary>Pr_リスト上限詳細ダイアログタイトル</summary>

        Pr_Dialog_Title09                   = 2717,

        /// <summary>Pr_リスト上限詳細ダイアログテキスト-ver.ルリコレ版</summary>

        Pr_Dialog_Text9                     = 2718,

        /// <summary>受け取り不可（他マスター）</summary>

        Pr_Take                             = 3445,

        /// <summary>Pr受け取れるプレゼントが無かった時にダイアログ</summary>

        Pr_Dialog_Text10                    = 6718,
    }
}
