/// <summary>
/// Holds the text IDs for the home page: dialogs raised from banners and from jump links to other
/// screens.
/// </summary>
public class FixedStringAppStringMypage
{
    /// <summary>
    /// Equals the 29 members of ID below; change it whenever an ID is added or removed.
    /// </summary>
    public const int STRING_COUNT = 29;

    public enum ID

    {
        /// <summary>
        /// This is the only member with the prefix "My_"; all the others use "Mp_".
        /// </summary>
        My_Dialog_Error01       = 2100,

        /// <summary> THE POWER OF DREAMへ飛ぶかの確認
        /// </summary>

        Mp_Dialog_Title01       = 2143,

        /// <summary>
        /// Button text for the jump confirmed by Mp_Dialog_Title01 (2143); it takes the next
        /// number.
        /// </summary>
        Mp_ToTitle              = 2144,

        /// <summary> チャレンジイベント画面へ飛ぶかの確認
        /// </summary>

        Mp_Dialog_Title02       = 2145,

        /// <summary>
        /// Button text for the challenge jump confirmed by Mp_Dialog_Title02.
        /// </summary>
        Mp_ToChallenge          = 2146,

        /// <summary> サーバーからイベント情報を取得できなかった際のエラーダイアログの文言
        /// </summary>

        Mp_Dialog_Text02        = 2175,

        /// <summary> スカウトガチャ画面へ飛ぶかの確認
        /// </summary>

        Mp_Dialog_Title03       = 2176,

        /// <summary> ルーキーチャレンジイベント画面へ飛ぶかの確認
        /// </summary>

        Mp_Dialog_Title04       = 2614,

        /// <summary>
        /// Body text for the rookie challenge confirmation; its title is 2614 and its button 2616.
        /// </summary>
        Mp_Dialog_Text03        = 2615,

        /// <summary>
        /// Button text that goes with the confirmation at 2614 and 2615.
        /// </summary>
        Mp_ToRookieChallenge    = 2616,

        /// <summary> 掲示板未知なるユニットバナー押下時ダイアログ題名
        /// </summary>

        Mp_Dialog_Title05       = 3529,

        /// <summary>  掲示板未知なるユニットバナー押下時ダイアログ本文
        /// </summary>

        Mp_Dialog_Text04        = 3530,

        /// <summary> 掲示板ガチャ紹介ベルモットバナー押下時ダイアログ題名
        /// </summary>

        Mp_Dialog_Title06       = 3821,

        /// <summary>  掲示板ガチャ紹介ベルモットバナー押下時ダイアログ本文
        /// </summary>

        Mp_Dialog_Text05        = 3822,

        /// <summary> 掲示板モチパルバナー押下時ダイアログ題名
        /// </summary>

        Mp_Dialog_Title07       = 3937,

        /// <summary>  掲示板モチパルバナー押下時ダイアログ本文
        /// </summary>

        Mp_Dialog_Text06        = 3938,

        /// <summary> 掲示板フェアー説明バナー押下時ダイアログ題名
        /// </summary>

        Mp_Dialog_Title08       = 8217,

        /// <summary>  掲示板フェアー説明バナー押下時ダイアログ本文
        /// </summary>

        Mp_Dialog_Text07        = 8218,

        // 石のバナー押下時ダイアログ題名
        Mp_Dialog_Title09       = 8287,

        // 石のバナー押下時ダイアログ本文
        Mp_Dialog_Text08        = 8288,

        // 1,500ジュエルのバナー押下時ダイアログ題名
        Mp_Dialog_Title10       = 8289,

        // 1,500ジュエルのバナー押下時ダイアログ本文
        Mp_Dialog_Text09        = 8290,

        // 1,500ジュエルのバナー押下時ダイアログ本文
        Mp_Dialog_Text10        = 8291,

        // ハリポッターバナー押下時ダイアログ題名
        Mp_Dialog_Title11       = 9435,

        // ハリポッターバナー押下時ダイアログ本文
        Mp_Dialog_Text11        = 9436,

        // メモリアルガチャ(ｶﾗﾌﾙ)ﾊﾞﾅｰ押下時ダイアログ題名
        Mp_Dialog_Title12       = 11371,

        // メモリアルガチャ(ｶﾗﾌﾙ)ﾊﾞﾅｰ押下時ダイアログ本文
        Mp_Dialog_Text12        = 11372,

        // メモリアルガチャ(その他_答え見るｽﾙｰ)ﾊﾞﾅｰ押下時ダイアログ本文
        Mp_Dialog_Text13        = 11373,

        // メモリアルガチャ(その他_答えひとこと)ﾊﾞﾅｰ押下時ダイアログ本文
        Mp_Dialog_Text14        = 11374,

    }
}
