/// <summary>
/// Names the string IDs for the option screens as a nested enum of explicit integers, with
/// STRING_COUNT matching its 54 members. Most settings come as a heading plus a _Text entry at the
/// next value. Reset and delete actions come as a dialog title followed by its body.
/// </summary>
public class FixedStringAppStringOption
{
    /// <summary>
    /// Updated by hand, not by the compiler. It equals the 54 members now declared, from the three
    /// tab IDs at 2000–2002 up to Op_Heading03_07_Text at 11211.
    /// </summary>
    public const int STRING_COUNT = 54;

    /// <summary>
    /// Values are explicit and not contiguous. The block 2000–2025 is unbroken, but the dialog
    /// pairs skip 2131: Op_Dialog_Title06 is 2130 while Op_Dialog_Text06 is 2132, so a body cannot
    /// be assumed to sit one above its title. Several members may share a line, as the three tab
    /// buttons do.
    /// </summary>
    public enum ID
    {
        // タブボタン
        Op_TabBtn01 = 2000, Op_TabBtn02 = 2001, Op_TabBtn03 = 2002,

        /// <summary>BGM音量見出し</summary>

        Op_Heading01_01 = 2003,

        /// <summary>SE音量見出し</summary>

        Op_Heading01_02 = 2004,

        /// <summary>音声見出し</summary>

        Op_Heading01_03 = 2005,

        /// <summary>音設定初期化ボタン</summary>

        Op_Btn_Default = 2006,

        
        /// <summary>メッセージスピード見出し</summary>

        Op_Heading02_01         = 2007,

        /// <summary>メッセージスピード見出しダミー</summary>

        Op_Heading02_01_Text    = 2008,

        /// <summary>メッセージスピード見出し「高」</summary>

        Op_Btn_High             = 2009,

        /// <summary>メッセージスピード見出し「低」</summary>

        Op_Btn_Low              = 2010,

        /// <summary>メッセージウィンドウ見出し</summary>

        Op_Heading02_02         = 2011,

        /// <summary>メッセージウィンドウ見出しダミー</summary>

        Op_Heading02_02_Text    = 2012,

        /// <summary>オートメッセージ見出し</summary>

        Op_Heading02_03         = 2013,

        /// <summary>オートメッセージ見出しダミー</summary>

        Op_Heading02_03_Text    = 2014,
        
        /// <summary>速度変更見出し</summary>

        Op_Heading03_01         = 2015,

        /// <summary>速度変更見出しダミー</summary>

        Op_Heading03_01_Text    = 2016,

        /// <summary>早送りメッセージ</summary>

        Op_SampleText           = 2017,

        /// <summary>速度変更「低」</summary>

        Op_Btn_Slow             = 2018,

        /// <summary>速度変更「普」</summary>

        Op_Btn_Normal           = 2019,

        /// <summary>速度変更「迅」</summary>

        Op_Btn_Fast             = 2020,

        /// <summary>バンドル</summary>

        Op_Btn_Bundle           = 2021,

        /// <summary>サウンドの試聴再生時間見出し</summary>

        Op_Heading03_02         = 2022,

        /// <summary>サウンドの試聴再生時間見出しダミー</summary>

        Op_Heading03_02_Text    = 2023,

        /// <summary>キャッシュ情報見出し</summary>

        Op_Heading03_03         = 2024,

        /// <summary>キャッシュ情報見出しダミー</summary>

        Op_Heading03_03_Text    = 2025,

        /// <summary> 音量初期化ダイアログ題名
        /// </summary>

        Op_Dialog_Title01       = 2115,

        /// <summary> 音量初期化ダイアログ本文
        /// </summary>

        Op_Dialog_Text01        = 2116,

        /// <summary> メッセージ設定初期化ダイアログ題名
        /// </summary>

        Op_Dialog_Title02       = 2117,

        /// <summary> メッセージ設定初期化ダイアログ本文
        /// </summary>

        Op_Dialog_Text02        = 2118,

        /// <summary> 速度設定初期化ダイアログ題名
        /// </summary>

        Op_Dialog_Title03       = 2119,

        /// <summary> 速度設定初期化ダイアログ本文
        /// </summary>

        Op_Dialog_Text03        = 2120,

        /// <summary> データ削除ダイアログ題名
        /// </summary>

        Op_Dialog_Title04       = 2121,

        /// <summary> データ削除ダイアログ本文
        /// </summary>

        Op_Dialog_Text04        = 2122,

        /// <summary> キャッシュ削除ダイアログ題名
        /// </summary>

        Op_Dialog_Title05       = 2123,

        /// <summary> キャッシュ削除ダイアログ本文
        /// </summary>

        Op_Dialog_Text05        = 2124,

        /// <summary>登録情報変更ダイアログ題名</summary>

        Op_Dialog_Title06       = 2130,

        /// <summary>登録情報変更ダイアログ本文</summary>

        Op_Dialog_Text06        = 2132,

        /// <summary>機種変更ダイアログ題名</summary>

        Op_Dialog_Title07       = 2133,

        /// <summary>機種変更ダイアログ本文</summary>

        Op_Dialog_Text07        = 2134,

        /// <summary>ゲームへのご意見ダイアログ題名</summary>

        Op_Dialog_Title08       = 2135,

        /// <summary>ゲームへのご意見ダイアログ本文</summary>

        Op_Dialog_Text08        = 2136,

        /// <summary>移行認証メールの再送ダイアログ題名</summary>

        Op_Dialog_Title09       = 2137,

        /// <summary>移行認証メールの再送ダイアログ本文</summary>

        Op_Dialog_Text09        = 2138,

        /// <summary>リバースモード見出し</summary>

        Op_Heading03_04 = 4866,

        /// <summary>リバースモード説明文</summary>

        Op_Heading03_04_Text = 4867,
        
        /// <summary>ゲームプレイ通知見出し</summary>
        Op_Heading03_05         = 6158,

        /// <summary>ゲームプレイ通知説明文</summary>
        Op_Heading03_05_Text    = 6159,

        //　追加オプション項目
        Op_Heading03_06         = 6627,
        /// <summary>
        /// Heading and description pair at 6627 and 6628, the same heading-then-text spacing as the
        /// 4866/4867 and 6158/6159 pairs above.
        /// </summary>
        Op_Heading03_06_Text    = 6628,

        ///<summary>背景選択ボタン</summary> 
        Op_Btn_SelectBg         = 6629,

        /// <summary>キャッシュが完全になくなってます文言</summary>
        Op_Dialog_Title10       = 7067,

        // サンプルツキIDオプション項目
        Op_Heading03_07 = 11210,
        /// <summary>
        /// Description one above its heading at 11211, and the highest value in this enum.
        /// </summary>
        Op_Heading03_07_Text = 11211,
    }
}
