/// <summary>
/// Maps names to fixed integer string IDs for the unit information screens. It has a nested ID enum
/// whose members all carry explicit values, and a STRING_COUNT constant equal to the 154 members
/// declared. No code runs here: the enum values are the data, and the doc comments record what each
/// ID labels, such as button captions, dialog titles and bodies, or the flow-text lines after a tab
/// title. IDs come in loose numeric runs. Often a tab title is followed by its FlowText lines at
/// the next values, or a dialog title by its body text.
/// </summary>
public class FixedStringAppStringMember
{
    /// <summary>
    /// Kept in step by hand, because the compiler does not derive this from the enum. Adding or
    /// removing an ID leaves it unchanged until it is edited. It currently equals all 154 declared
    /// members, Mb_ItemText included.
    /// </summary>
    public const int STRING_COUNT = 154;

    /// <summary>
    /// Every member has an explicit value, so declaration order carries no meaning. For example,
    /// Mb_Title10 (8305) is declared after Mb_ToCardList (8311), and the values run from 182 to
    /// 11810 with wide gaps. The underlying type is int, so casting any other number to ID still
    /// compiles and gives an unnamed value. C# accepts two members with the same value without a
    /// warning, so a new entry needs its number checked against the whole list by hand.
    /// </summary>
    public enum ID
    {
        /// <summary>覚醒ボタンテキスト</summary>

        Mb_Btn_Evolution        = 182,

        /// <summary>エールの選抜ボタンテキスト</summary>

        Mb_Btn_RecommendSel     = 183,

        /// <summary>たいせつに育てる[ボタンテキスト（ダイアログのタイトルにも使用）</summary>

        Mb_Btn_LevelUp          = 184,

        /// <summary>パラメータupボタンテキスト</summary>

        Mb_Btn_ParamUp          = 185,

        /// <summary>売却ボタンテキスト</summary>

        Mb_Btn_Sale             = 188,

        /// <summary>オーナー室へ戻る</summary>

        Mb_Btn_Main             = 189,

        /// <summary>エール編集ボタンテキスト</summary>

        Mb_Btn_RecommendEdit    = 190,

        /// <summary>売却時の売却額
        /// オーバーフローするので注意
        /// </summary>

        AfterSellCoin           = 191,

        /// <summary>種族の表示を許可していない（？）の表示テキスト</summary>

        Mb_Text01           = 192,

        /// <summary>年齢を表示を許可していない（？）の表示テキスト</summary>

        Mb_Text02           = 193,

        /// <summary>特殊能力の表示を許可していない（？）の表示テキスト</summary>

        Mb_Text03           = 194,

        /// <summary>パラメータ情報を表示が許可されていない（？）のテキスト</summary>

        Mb_Text04           = 195,

        /// <summary>　休み明けや、ポジション悪条件で調子が下がります</summary>

        Mb_Text05           = 196,

        /// <summary>ポジション悪条件でやる気が下がります</summary>

        Mb_Text06           = 197,

        /// <summary>UI上部に表示する共通ユニット情報標準ID</summary>

        Mb_InfoSet01                = 339,

        /// <summary>UI上部に表示する共通ユニット情報同行ID</summary>

        Mb_InfoSet02                = 340,

        /// <summary>UI上部に表示する選択中ユニット情報標準ID</summary>

        Mb_InfoSet03                = 341,

        /// <summary>UI上部に表示する選択中同行ユニット情報標準ID</summary>

        Mb_InfoSet04                = 342,

        /// <summary>UI上部に表示する選択中女神情報標準ID</summary>

        Mb_InfoSet05                = 343,

        /// <summary>UI上部に表示する共通ユニット情報[主人公・モブ用]標準ID</summary>

        Mb_InfoSet06                = 344,

        /// <summary>UI上部に表示する選択中ユニット情報[主人公・モブ用]標準ID</summary>

        Mb_InfoSet07                = 345,

        /// <summary>UI上部に表示する選択中同行ユニット情報[主人公・モブ用]標準ID</summary>

        Mb_InfoSet08                = 346,

        /// <summary>ユニット情報表示ナビボタン（種類選び）テキスト</summary>

        Mb_Btn01                    = 1470,

        /// <summary>ユニット情報表示ナビボタン（レベルで並び替え）テキスト</summary>

        Mb_Btn02                    = 1471,

        /// <summary>ユニット情報表示ナビボタン（キャッシュ）テキスト</summary>

        Mb_Btn03                    = 1472,

        /// <summary>ユニット情報表示ナビボタン（おこづかい）テキスト</summary>

        Mb_Btn04                    = 1473,

        /// <summary>ユニット情報表示ナビボタン（称号）テキスト</summary>

        Mb_Btn05                    = 1474,

        /// <summary>ユニット情報表示ナビボタン（ハートポイント）テキスト</summary>

        Mb_Btn06                    = 1475,

        /// <summary>ユニット情報表示ナビボタンマネージャテキスト</summary>

        Mb_ManagerText              = 1480,

        /// <summary>たいせつに育てる[タブボタンテキスト](ユニット紹介文を表示するためのタブのテキスト)</summary>

        Mb_Title01                  = 1653,

        /// <summary>たいせつに育てる流し文</summary>

        Mb_Title01_FlowText01       = 1654,

        /// <summary>　自分の厩舎に所属しており、オーナーが行動を直接コントロール可能なユニットです</summary>

        Mb_Title01_FlowText02       = 1655,

        /// <summary>ユニットは、行動を通じてベーシックステータスを貯めることで成長します</summary>

        Mb_Title01_FlowText03       = 1656,

        /// <summary>エール[タブボタンテキスト](チェックしているユニットがすべて選ばれている時のみ[エール選抜]項目が更新されるようにする)</summary>

        Mb_Title02                  = 1657,

        /// <summary>エール流し文</summary>

        Mb_Title02_FlowText01       = 1658,

        /// <summary>エールは、レースごとに選ばれます</summary>

        Mb_Title02_FlowText02       = 1659,

        /// <summary>　19人から5人が自由に選べるため、人気の集まる少数精鋭のチームのほうが人気を得やすくなります</summary>

        Mb_Title02_FlowText03       = 1660,

        /// <summary>「年」の選択肢[タブボタンテキスト]</summary>

        Mb_Title03                  = 1661,

        /// <summary>「年」の選択肢流れ文1</summary>

        Mb_Title03_FlowText01       = 1662,

        /// <summary>自分の厩舎に所属していないユニットで、自由契約期間中に移籍選択が可能なユニットです</summary>

        Mb_Title03_FlowText02       = 1663,

        /// <summary>ハートポイントを消費して「契約する」を決定すると、移籍させることができるようになります</summary>

        Mb_Title03_FlowText03       = 1664,

        /// <summary>任意-種族
        /// ※参照フィールドがないので、マイページのみ</summary>

        Mb_Title04                  = 1665,

        /// <summary>任意第1行</summary>

        Mb_Title04_FlowText01       = 1666,

        /// <summary>任意第2行</summary>

        Mb_Title04_FlowText02       = 1667,

        /// <summary>任意第3行</summary>

        Mb_Title04_FlowText03       = 1668,

        /// <summary>任意-誕生日
        /// ※参照フィールドがないので、マイページのみ</summary>

        Mb_Title05                  = 1669,

        /// <summary>任意第1行</summary>

        Mb_Title05_FlowText01       = 1670,

        /// <summary>任意第2行</summary>

        Mb_Title05_FlowText02       = 1671,

        /// <summary>任意第3行</summary>

        Mb_Title05_FlowText03       = 1672,

        /// <summary>任意-体格タイプ
        /// ※参照フィールドがないので、マイページのみ</summary>

        Mb_Title06                  = 1673,

        /// <summary>任意第1行</summary>

        Mb_Title06_FlowText01       = 1674,

        /// <summary>任意第2行</summary>

        Mb_Title06_FlowText02       = 1675,

        /// <summary>任意第3行</summary>

        Mb_Title06_FlowText03       = 1676,

        /// <summary>任意-特殊能力
        /// ※参照フィールドがないので、マイページのみ</summary>

        Mb_Title07                  = 1677,

        /// <summary>任意第1行</summary>

        Mb_Title07_FlowText01       = 1678,

        /// <summary>任意第2行</summary>

        Mb_Title07_FlowText02       = 1679,

        /// <summary>任意第3行</summary>

        Mb_Title07_FlowText03       = 1680,

        /// <summary>任意-ベーシックパラメータ（自分の厩舎に所属してなく、パラメータ表示許可されていない時に、特訓が説明文に追加された）
        /// ※参照フィールドがないので、マイページのみ</summary>

        Mb_Title08                  = 1681,

        /// <summary>任意第1行</summary>

        Mb_Title08_FlowText01       = 1682,

        /// <summary>任意第2行</summary>

        Mb_Title08_FlowText02       = 1683,

        /// <summary>任意第3行</summary>

        Mb_Title08_FlowText03       = 1684,

        /// <summary>任意-ユニットフリー説明
        /// ※参照フィールドがないので、マイページのみ</summary>

        Mb_Title09                  = 1685,

        /// <summary>任意第1行</summary>

        Mb_Title09_FlowText01       = 1686,

        /// <summary>任意第2行</summary>

        Mb_Title09_FlowText02       = 1687,

        /// <summary>任意第3行</summary>

        Mb_Title09_FlowText03       = 1688,

        /// <summary>ユニット情報-契約する-ダイアログタイトル</summary>

        Mb_Dialog_Title01           = 1689,

        /// <summary>ユニット情報-つながる-ダイアログタイトル</summary>

        Mb_Dialog_Title02           = 1690,

        /// <summary>ユニット情報-つながる-本文</summary>

        Mb_Dialog_Text01            = 1691,

        /// <summary>ユニット情報-見限る-ダイアログタイトル</summary>

        Mb_Dialog_Title03           = 1692,

        /// <summary>ユニット情報-見限る-本文</summary>

        Mb_Dialog_Text02            = 1693,

        /// <summary>ユニット情報-にゃんか-ダイアログタイトル</summary>

        Mb_Dialog_Title04           = 1694,

        /// <summary>ユニット情報-クビ-ダイアログタイトル</summary>

        Mb_Dialog_Title05           = 1695,

        /// <summary>ユニット情報-クビ-本文</summary>

        Mb_Dialog_Text03            = 1696,

        /// <summary>ユニット情報-せつだん-ダイアログタイトル</summary>

        Mb_Dialog_Title06           = 1697,

        /// <summary>ユニット情報-せつだん-本文</summary>

        Mb_Dialog_Text04            = 1698,

        /// <summary>ユニット情報-人格表-ダイアログタイトル</summary>

        Mb_Dialog_Title07           = 1699,

        /// <summary>
        /// Numbered straight after Mb_Dialog_Title07 (1699), inside the unbroken 1689–1712 block of
        /// dialog IDs; a Text member follows at the next value.
        /// </summary>
        Mb_Dialog_Title08           = 1700,

        /// <summary>
        /// Body paired with Mb_Dialog_Title08 by value (1700, 1701). The Text suffixes count
        /// separately from the Title suffixes, so Text05 sits beside Title08.
        /// </summary>
        Mb_Dialog_Text05                    = 1701,

        /// <summary>ユニット情報-調子(バー)-ダイアログタイトル</summary>

        Mb_Dialog_Title09                   = 1702,

        /// <summary>再検討する</summary>

        Mb_Again                            = 1703,

        /// <summary>ユニット情報-能力(バー)-ダイアログタイトル</summary>

        Mb_Dialog_Title10                   = 1704,

        /// <summary>モチベ情報-ダイアログタイトル</summary>

        Mb_Dialog_Title11                   = 1705,

        /// <summary>モチベ情報-本文</summary>

        Mb_Dialog_Text06                    = 1706,

        /// <summary>進化情報-ダイアログタイトル</summary>

        Mb_Dialog_Title12                   = 1707,

        /// <summary>進化情報-本文</summary>

        Mb_Dialog_Text07                    = 1708,

        /// <summary>お守り情報-ダイアログタイトル</summary>

        Mb_Dialog_Title13                   = 1709,

        /// <summary>表彰式情報-ダイアログタイトル</summary>

        Mb_Dialog_Title14                   = 1710,

        /// <summary>近走-ダイアログタイトル</summary>

        Mb_Dialog_Title15                   = 1711,

        /// <summary>近走-本文</summary>

        Mb_Dialog_Text08                    = 1712,

        /// <summary>厩務員情報-ダイアログタイトル</summary>

        Mb_Dialog_Title16                   = 1719,

        /// <summary>
        /// Continues the block opened by Mb_Dialog_Title16 at 1719. The values jump from 1712 to
        /// 1719, so 1713–1718 belong to no member of this enum.
        /// </summary>
        Mb_Dialog_Title17                   = 1720,

        /// <summary>
        /// Body at 1721, directly after Mb_Dialog_Title17 (1720), following the same
        /// title-then-body numbering as Title08 and Text05.
        /// </summary>
        Mb_Dialog_Text09                    = 1721,

        /// <summary>移籍騎手紹介文</summary>

        Mb_Dialog_Text10                    = 1726,

        /// <summary>移籍ﾄﾚｰﾅｰ紹介文</summary>

        Mb_Dialog_Text11                    = 1734,

        /// <summary>今回追加分の紹介文が未確認に戻らないように、GPやレガシーで使用していたIDを再利用。
        /// 次回以降はスキップして。</summary>

        Mb_Unit_06                          = 2102,

        /// <summary>厩舎表の説明表示(ダイアログ)</summary>

        Mb_Dialog_Title18                   = 2151,

        /// <summary>進化演出_厩舎固有</summary>

        Mb_Evo_Text01                       = 2343,

        /// <summary>進化演出_Brave用</summary>

        Mb_Evo_Text02                       = 2344,

        /// <summary>ユニット情報-牧場での経過情報</summary>

        Mb_Dialog_Title19                   = 2383,

        /// <summary>ユニット情報-牧場での経過情報</summary>

        Mb_Dialog_Text12                    = 2384,

        /// <summary>パラメータ変動ウインドウ内のｽﾋﾟｰﾄﾞ変動カットイン表示用文字列</summary>

        Mb_ZoomText                 = 2515,

        /// <summary>ユニット情報表示タブ内のブランク部分表示文字列</summary>

        Mb_BlankText01              = 2562,

        /// <summary>【Eve】トレーナー</summary>

        Mb_Unit_01                  = 2630,

        /// <summary>【Eve】医学生</summary>

        Mb_Unit_02                  = 2631,

        /// <summary>【Eve】調教師</summary>

        Mb_Unit_03                  = 2632,

        /// <summary>【Eve】獣医師</summary>

        Mb_Unit_04                  = 2633,

        /// <summary>【Eve】競走馬の研究</summary>

        Mb_Unit_05                  = 2634,

        /// <summary>厩務員紹介文（配布分）</summary>

        Mb_Unit_07                  = 2656,

        /// <summary>厩務員紹介文（スカウト分）</summary>

        Mb_Unit_08                  = 3474,

        /// <summary>「甲」ボタン</summary>

        Mb_Btn_Kame                 = 5206,

        /// <summary>上昇条件ダイアログテキスト</summary>

       Mb_Dialog_Title20           = 5207,

        /// <summary>上昇条件ダイアログテキスト</summary>

       Mb_Dialog_Text13            = 5208,

        /// <summary>上昇条件ダイアログテキスト</summary>

       Mb_Dialog_Title21           = 5209,

        /// <summary>上昇条件ダイアログテキスト</summary>

       Mb_Dialog_Text14            = 5210,

        /// <summary>表示切り替えボタンテキスト</summary>

        Mb_Btn_DispChg                = 5344,

        /// <summary>表示へ飛ばすボタンテキスト1</summary>

        Mb_LevelUp_TabR01             = 5345,

        /// <summary>Naviへ飛ばすボタンテキスト1」</summary>

        Mb_LevelUp_TabR02             = 6485,

        /// <summary>パラメータ上昇要因の説明窓テキスト</summary>

        Mb_Text07                     = 6491,

        /// <summary>特訓・現地上昇要因の説明窓テキスト</summary>

        Mb_Text08                     = 6631,

        /// <summary>現地上昇要因の説明窓テキスト</summary>

        Mb_Text09                     = 6632,

        /// <summary>特訓パラメータ表示ボタンテキスト(Ex.100m)</summary>

        Mb_Btn_NormalParam             = 6633,

        /// <summary>現地パラメータ表示ボタンテキスト(Ex.現地（50km）)</summary>

        Mb_Btn_SeasonParam             = 6634,

        /// <summary>通常のボタン文字</summary>

        Mb_Btn07 = 6707,

        // ※参照フィールドがないので、マイページのみ
        Mb_Btn01_Text = 6708,

        // ※参照フィールドがないので、マイページのみ
        Mb_Btn02_Text = 6709,

        // ※参照フィールドがないので、マイページのみ
        Mb_Btn03_Text = 6710,

        // ※参照フィールドがないので、マイページのみ
        Mb_Btn04_Text = 6711,

        /// <summary>厩舎表へ飛ぶボタンテキスト</summary>

        Mb_Btn_ToList                 = 8159,

        /// <summary>厩舎へ飛ぶボタンテキスト</summary>

        Mb_Btn_ToStorage              = 8160,

        /// <summary>コントロールナビゲーションのマネージャージャーのデフォルトテキスト</summary>

        Mb_NaviText                   = 8161,

        /// <summary>パラメータ表示へ飛ばすボタンテキスト2</summary>

        Mb_LevelUp_TabR03             = 8162,

        /// <summary>Text辞書に設定するユニット情報の上限突破済みのテキスト</summary>

        Mb_Text10                 = 8163,

        /// <summary>Text辞書に設定するユニット情報の上限突破未済みのテキスト</summary>

        Mb_Text11                 = 8164,

        /// <summary>Dialog辞書に設定するユニットを追い出すボタンを押した時のタイトル</summary>
        Mb_Dialog_Title22               = 8308,

        /// <summary>Dialog辞書に設定するユニットを追い出すボタンを押した時のコメント</summary>
        Mb_Dialog_Text15                = 8309,

        /// <summary>Dialog辞書に設定する他ユニットが新厩舎に移籍してくるので追い出せない時のタイトル</summary>
        Mb_Dialog_Title23               = 8310,

        /// <summary>リストへ戻るボタン</summary>
        Mb_ToCardList                   = 8311,

        /// <summary>「今回の育成車評価」タブ</summary>
        Mb_Title10                      = 8305,

        /// <summary>「今回の育成車評価」タブ(1行目)</summary>
        Mb_Title10_FlowText01           = 8306,

        /// <summary>「今回の育成車評価」タブ(2行目)</summary>
        Mb_Title10_FlowText02           = 8307,

        /// <summary>
        /// Flow-text lines at 8312 and 8313 continue numerically from Mb_ToCardList (8311), not
        /// from the 8305–8307 Mb_Title10 group declared just above them.
        /// </summary>
        Mb_Title11_FlowText01           = 8312,
        /// <summary>
        /// Second flow-text line, one value above Mb_Title11_FlowText01.
        /// </summary>
        Mb_Title11_FlowText02           = 8313,

        /// <summary>追い出せないユニットの説明文</summary>
        Mb_Dialog_Text16                = 8318,

        /// <summary>入厩舎へ飛ぶボタンテキスト</summary>

        Mb_ToWaitingRoom                = 8319,

        /// <summary>
        /// Stands alone at 8623; no neighbouring value is used by another member of this enum.
        /// </summary>
        Mb_Connect                      = 8623,

        /// <summary>
        /// Mb_Dialog_Text17 and Text18 take the consecutive values 8708 and 8709, with no Title
        /// member between them.
        /// </summary>
        Mb_Dialog_Text17                = 8708,
        Mb_Dialog_Text18                = 8709,
        /// <summary>
        /// The Text suffixes continue from Text18, but the values jump to 9140, so suffix order and
        /// numeric distance are unrelated.
        /// </summary>
        Mb_Dialog_Text19                = 9140,
        Mb_Dialog_Text20                = 9141,

        /// <summary>
        /// Title24 at 9244 sits apart from the Text19/Text20 pair at 9140–9141.
        /// </summary>
        Mb_Dialog_Title24               = 9244,

        /// <summary>
        /// Title and body pair at 10706 and 10707; Mb_Dialog_Text22 (10922) is the next value above
        /// them.
        /// </summary>
        Mb_Dialog_Title25               = 10706,
        /// <summary>
        /// Body one value above Mb_Dialog_Title25.
        /// </summary>
        Mb_Dialog_Text21                = 10707,

        /// <summary>
        /// The highest ID in this enum but the guessed Mb_ItemText below.
        /// </summary>
        Mb_Dialog_Text22                = 10922,
        /// <summary>限定アイテム説明文: value is a guess: no caller or data gives its row (ids from 11800 are past every known one).</summary>
        Mb_ItemText                     = 11810,
    }
}
