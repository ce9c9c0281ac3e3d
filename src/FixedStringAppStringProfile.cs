/// <summary>
/// Holds the text IDs for the profile screen: user info and play status tabs, counters, and
/// dialogs.
/// </summary>
public class FixedStringAppStringProfile
{
    /// <summary>
    /// Keep this equal to the number of ID members below.
    /// </summary>
    public const int STRING_COUNT = 34;

    public enum ID
    {
        // タブのリムライトテキスト
        Pf_TabR_UserInfo = 1531,
        /// <summary>
        /// Rim light text for the play status tab; it pairs with Pf_TabR_UserInfo.
        /// </summary>
        Pf_TabR_PlayStatus = 1532,
        /// <summary> ユーザー情報内データ</summary>

        EntryBirthday = 1533,

        /// <summary> プロフィール編集ボタン文言</summary>

        Pf_Btn_Edit = 1534,

        /// <summary> 行動回数</summary>

        ActAllInfo = 1535,
        /// <summary> トレーニング数</summary>

        LessonTimes = 1536,
        /// <summary> 消化数</summary>

        DigestTimes = 1537,
        /// <summary> 公開数</summary>

        ShowTimes = 1538,

        /// <summary> 休日回数</summary>

        ArbeitAllInfo = 1539,
        /// <summary> お出かけ数</summary>

        OpenNumber = 1540,
        /// <summary> レース参加数</summary>

        JoinTimes = 1541,

        /// <summary> 対話回数</summary>

        ConversationComp = 1542,
        /// <summary> メインストーリー開放状況</summary>

        MainStoryOpenStatus = 1543,

        /// <summary> 開始日</summary>

        StartDate = 1544,
        /// <summary> プレイ日数</summary>

        PlayDate = 1545,

        /// <summary> プロフィールの基本情報の説明1行目</summary>

        Pf_Text01 = 1546,

        /// <summary> プロフィールの基本情報の説明2行目</summary>

        Pf_Text02 = 1547,

        /// <summary> プロフィールのプレイステータス情報の説明1行目</summary>

        Pf_Text03 = 1548,

        /// <summary> プロフィールのプレイステータス情報の説明2行目</summary>

        Pf_Text04 = 1549,

        /// <summary> グループ</summary>

        Pf_Text05 = 1551,

        /// <summary> 連続ログイン日数</summary>

        Pf_Text06 = 1552,

        /// <summary> Pf_プレイヤー情報-情報セット1
        /// </summary>

        Pf_InfoSet01 = 1554,

        /// <summary> Pf_画面タイトル「厩務員名簿」の</summary>

        Pf_Title01  = 1789,

        /// <summary> Pf_画面タイトル「厩務員名簿」の流し込み（１行目）</summary>

        Pf_Title01_FlowText01 = 1790,

        /// <summary> Pf_画面タイトル「厩務員名簿」の流し込み（２行目）</summary>

        Pf_Title01_FlowText02 = 1791,

        /// <summary> Pf_画面タイトル「厩務員名簿」の流し込み（３行目）</summary>

        Pf_Title01_FlowText03 = 1792,

        /// <summary> Pfダイアログ-誕生日-ダイアログ</summary>

        Pf_Dialog_Title01 = 1793,

        /// <summary> 注:「2019年6月より、模擬レースの勝利数、順位合計を参考に追加しました」</summary>

        Pf_Dialog_Text01 = 1794,
        /// <summary> Pfダイアログ-誕生日-ダイアログ
        /// </summary>

        Pf_Dialog_Title02 = 1795,
        /// <summary> Pfダイアログ-誕生日-ダイアログ
        /// </summary>

        Pf_Dialog_Title03 = 1796,
        /// <summary> Pfダイアログ-誕生日-ダイアログ
        /// </summary>

        Pf_Dialog_Title04 = 1797,

        /// <summary>
        /// Body text on its own between the birthday dialog IDs and the month dialog pair.
        /// </summary>
        Pf_Dialog_Text02 = 2470,

        // 月
        Pf_Dialog_Title05   = 5346,
        /// <summary>
        /// Body text for Pf_Dialog_Title05 (5346).
        /// </summary>
        Pf_Dialog_Text03    = 5347,
    }
}
