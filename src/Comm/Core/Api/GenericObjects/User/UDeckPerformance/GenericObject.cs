namespace Comm.Core.Api.GenericObjects.User.UDeckPerformance
{
    /// <summary>
    /// Performance deck slots hold nullable long card numbers, so an empty slot arrives as null
    /// instead of zero.
    /// </summary>
    public class UDeckPerformanceObject
    {
        /// <summary>
        /// デッキ番号
        /// </summary>
        /// <value>The deck no.</value>
        public int deck_no { get; set; }
        /// <summary>
        /// デッキ名
        /// </summary>
        /// <value>The name of the deck.</value>
        public string deck_name { get; set; }
        /// <summary>
        /// カード識別子1
        /// </summary>
        /// <value>The card no 1.</value>
        public long?  card_no_1 { get; set; }
        /// <summary>
        /// カード識別子2
        /// </summary>
        /// <value>The card no 2.</value>
        public long?  card_no_2 { get; set; }
        /// <summary>
        /// カード識別子3
        /// </summary>
        /// <value>The card no 3.</value>
        public long?  card_no_3 { get; set; }
        /// <summary>
        /// カード識別子4
        /// </summary>
        /// <value>The card no 4.</value>
        public long?  card_no_4 { get; set; }
        /// <summary>
        /// カード識別子5
        /// </summary>
        /// <value>The card no 5.</value>
        public long?  card_no_5 { get; set; }
    }
}
namespace Comm.Core.Api.GenericObjects.User.UDeckTheater
{
    /// <summary>
    /// Theater decks hold six nullable int card ids, unlike the five long card numbers of
    /// performance decks; the two cannot be swapped field for field.
    /// </summary>
    public class UDeckTheaterObject
    {
        /// <summary>
        /// デッキ番号
        /// </summary>
        /// <value>The deck no.</value>
        public int deck_no { get; set; }
        /// <summary>
        /// デッキ名
        /// </summary>
        /// <value>The name of the deck.</value>
        public string deck_name { get; set; }
        /// <summary>
        /// カードID1
        /// </summary>
        /// <value>The card identifier 1.</value>
        public int?  card_id_1 { get; set; }
        /// <summary>
        /// カードID2
        /// </summary>
        /// <value>The card identifier 2.</value>
        public int?  card_id_2 { get; set; }
        /// <summary>
        /// カードID3
        /// </summary>
        /// <value>The card identifier 3.</value>
        public int?  card_id_3 { get; set; }
        /// <summary>
        /// カードID4
        /// </summary>
        /// <value>The card identifier 4.</value>
        public int?  card_id_4 { get; set; }
        /// <summary>
        /// カードID5
        /// </summary>
        /// <value>The card identifier 5.</value>
        public int?  card_id_5 { get; set; }
        /// <summary>
        /// カードID6
        /// </summary>
        /// <value>The card identifier 6.</value>
        public int?  card_id_6 { get; set; }
    }
}
namespace Comm.Core.Api.GenericObjects.User.UDeckWorkspot
{
    /// <summary>
    /// Workspot decks hold exactly two non-nullable card numbers, so an empty slot can only show up
    /// as zero here.
    /// </summary>
    public class UDeckWorkspotObject
    {
        /// <summary>
        /// デッキ番号
        /// </summary>
        /// <value>The deck no.</value>
        public int deck_no { get; set; }
        /// <summary>
        /// デッキ名
        /// </summary>
        /// <value>The name of the deck.</value>
        public string deck_name { get; set; }
        /// <summary>
        /// カード識別子1
        /// </summary>
        /// <value>The card no 1.</value>
        public long card_no_1 { get; set; }
        /// <summary>
        /// カード識別子2
        /// </summary>
        /// <value>The card no 2.</value>
        public long card_no_2 { get; set; }
    }
}
namespace Comm.Core.Api.GenericObjects.User.UEvent
{
    /// <summary>
    /// remaining_event_point is nullable, unlike event_point, so callers must check for null before
    /// reading it.
    /// </summary>
    public class UEventObject
    {
        /// <summary>
        /// イベントID
        /// </summary>
        /// <value>The event identifier.</value>
        public int event_id { get; set; }
        /// <summary>
        /// 獲得報酬イベントポイント
        /// </summary>
        /// <value>The event point.</value>
        public long event_point { get; set; }
        /// <summary>
        /// 残存報酬イベントポイント
        /// </summary>
        /// <value>The remaining event point.</value>
        public long? remaining_event_point { get; set; }
        /// <summary>
        /// ボーナス報酬フラグ
        /// 0:ボーナス報酬未受領
        /// 1:ボーナス報酬受領済
        /// </summary>
        /// <value>The add performance level flag.</value>
        public int add_performance_level_flag { get; set; }
    }
}
namespace Comm.Core.Api.GenericObjects.User.UEventCheerPlace
{
    /// <summary>
    /// up_date is left as a string and is not parsed here.
    /// </summary>
    public class UEventCheerPlaceObject
    {
        /// <summary>
        /// イベントID
        /// </summary>
        /// <value>The event identifier.</value>
        public int event_id { get; set; }
        /// <summary>
        /// キャラクターID
        /// </summary>
        /// <value>The chara identifier.</value>
        public int chara_id { get; set; }
        /// <summary>
        /// 応援P
        /// </summary>
        /// <value>The cheer point.</value>
        public long cheer_point { get; set; }
        /// <summary>
        /// 更新日時
        /// </summary>
        /// <value>The up date.</value>
        public string up_date { get; set; }
    }
}
namespace Comm.Core.Api.GenericObjects.User.UEventKamepon
{
    /// <summary>
    /// A kamepon row has separate flags for the lottery having run and the set being complete.
    /// </summary>
    public class UEventKameponObject
    {
        /// <summary>
        /// イベントID
        /// </summary>
        /// <value>The event identifier.</value>
        public int event_id { get; set; }
        /// <summary>
        /// カミポンタイプ
        /// </summary>
        /// <value>The kamepon type.</value>
        public int kamepon_type { get; set; }
        /// <summary>
        /// カミポンループ回数
        /// </summary>
        /// <value>The loop count.</value>
        public int loop_count { get; set; }
        /// <summary>
        /// 抽選実行フラグ
        /// 0:未実行
        /// 1:実行済
        /// </summary>
        /// <value>The lottery flag.</value>
        public int lottery_flag { get; set; }
        /// <summary>
        /// 完成フラグ
        /// 0:未完
        /// 1:完成済
        /// </summary>
        /// <value>The complete flag.</value>
        public int complete_flag { get; set; }
    }
}
namespace Comm.Core.Api.GenericObjects.User.UEventKameponSheet
{
    /// <summary>
    /// One row per event, type and kamepon id, counting how many sheets are held.
    /// </summary>
    public class UEventKameponSheetObject
    {
        /// <summary>
        /// イベントID
        /// </summary>
        /// <value>The event identifier.</value>
        public int event_id { get; set; }
        /// <summary>
        /// カミポンタイプ
        /// </summary>
        /// <value>The kamepon type.</value>
        public int kamepon_type { get; set; }
        /// <summary>
        /// カミポンID
        /// </summary>
        /// <value>The kamepon identifier.</value>
        public int kamepon_id { get; set; }
        /// <summary>
        /// 枚数
        /// </summary>
        /// <value>The count.</value>
        public int count { get; set; }
    }
}
namespace Comm.Core.Api.GenericObjects.User.UEventOutingSpot
{
    /// <summary>
    /// A spot may be open but not yet cleared; both flags use 0 and 1.
    /// </summary>
    public class UEventOutingSpotObject
    {
        /// <summary>
        /// イベントID
        /// </summary>
        /// <value>The event identifier.</value>
        public int event_id { get; set; }
        /// <summary>
        /// スポットID
        /// </summary>
        /// <value>The spot identifier.</value>
        public int spot_id { get; set; }
        /// <summary>
        /// 獲得報酬イベントポイント
        /// </summary>
        /// <value>The event point.</value>
        public long event_point { get; set; }
        /// <summary>
        /// 解放フラグ
        /// 0:未解放
        /// 1:解放済
        /// </summary>
        /// <value>The open flag.</value>
        public int open_flag { get; set; }
        /// <summary>
        /// クリアフラグ
        /// 0:未クリア
        /// 1:クリア済
        /// </summary>
        /// <value>The clear flag.</value>
        public int clear_flag { get; set; }
    }
}
namespace Comm.Core.Api.GenericObjects.User.UEventTrainingCard
{
    /// <summary>
    /// get_flag is 1 only when obtained; any other value counts as not obtained.
    /// </summary>
    public class UEventTrainingCardObject
    {
        /// <summary>
        /// イベントID
        /// </summary>
        /// <value>The event identifier.</value>
        public int event_id { get; set; }
        /// <summary>
        /// カードID
        /// </summary>
        /// <value>The card identifier.</value>
        public int card_id { get; set; }
        /// <summary>
        /// カードレベル
        /// </summary>
        /// <value>The card level.</value>
        public int card_level { get; set; }
        /// <summary>
        /// 獲得報酬カードポイント
        /// </summary>
        /// <value>The unit get point.</value>
        public long unit_get_point { get; set; }
        /// <summary>
        /// 覚醒レベル（スターレベル）
        /// </summary>
        /// <value>The level of the star.</value>
        public int star_level { get; set; }
        /// <summary>
        /// get performance clear count
        /// </summary>
        /// <value>The performance clear count.</value>
        public int performance_clear_count { get; set; }
        /// <summary>
        /// get specialtraining
        /// </summary>
        /// <value>The specialtraining.</value>
        public int specialtraining { get; set; }
        /// <summary>
        /// get Cutin count
        /// </summary>
        /// <value>The cutin count.</value>
        public int cutin_count { get; set; }
        /// <summary>
        /// 取得済みフラグ
        /// 1:取得済み
        /// 他:未取得
        /// </summary>
        /// <value>The get flag.</value>
        public int get_flag { get; set; }
    }
}
namespace Comm.Core.Api.GenericObjects.User.UExchange
{
    /// <summary>
    /// get_count records repeat exchanges of the same reward.
    /// </summary>
    public class UExchangeObject
    {
        /// <summary>
        /// 交換ID
        /// </summary>
        /// <value>The exchange identifier.</value>
        public int exchange_id { get; set; }
        /// <summary>
        /// 獲得回数
        /// 同じ報酬を繰り返し交換する際に回数を記録するために利用
        /// </summary>
        /// <value>The get count.</value>
        public int get_count { get; set; }
    }
}
namespace Comm.Core.Api.GenericObjects.User.UIllustAlbum
{
    /// <summary>
    /// new_flag is set to 0 once the image has been viewed.
    /// </summary>
    public class UIllustAlbumObject
    {
        /// <summary>
        /// カード画像ID
        /// </summary>
        /// <value>The illust album identifier.</value>
        public int illust_album_id { get; set; }
        /// <summary>
        /// 新規フラグ
        /// 0には新規フラグを落とすタイミングで更新
        /// 0:未参照
        /// </summary>
        /// <value>The new flag.</value>
        public int new_flag { get; set; }
    }
}
namespace Comm.Core.Api.GenericObjects.User.UItem
{
    /// <summary>
    /// consume_date is only filled when the item was lent out.
    /// </summary>
    public class UItemObject
    {
        /// <summary>
        /// アイテムID
        /// </summary>
        /// <value>The item identifier.</value>
        public int      item_id      { get; set; }
        /// <summary>
        /// 所持数
        /// </summary>
        /// <value>The number.</value>
        public int      num          { get; set; }
        /// <summary>
        /// アイテム貸出を行った場合、その日時
        /// </summary>
        /// <value>The consume date.</value>
        public string   consume_date { get; set; }
    }
}
namespace Comm.Core.Api.GenericObjects.User.UMusic
{
    /// <summary>
    /// new_flag is set to 0 once the song has been viewed.
    /// </summary>
    public class UMusicObject
    {
        /// <summary>
        /// 楽曲ID
        /// </summary>
        /// <value>The music identifier.</value>
        public int music_id { get; set; }
        /// <summary>
        /// 新規フラグ
        /// 0には新規フラグを落とすタイミングで更新
        /// 0:未参照
        /// </summary>
        /// <value>The new flag.</value>
        public int new_flag { get; set; }
    }
}

namespace Comm.Core.Api.GenericObjects.User.UMypageAnnounce.ChangeItem
{
    /// <summary>
    /// When change_type is 1, item_id and change_item_id are read as deck ids, not item ids.
    /// </summary>
    public class ChangeItemObject
    {
        /// <summary>
        /// item_idがデッキID以外に使用するための変更フラグ
        /// 0:item_id = item_id 1:item_id = deck_id
        /// </summary>
        /// <value>The type of the change.</value>
        public int       change_type { get; set; }
        /// <summary>
        /// 変更前のアイテムID
        /// </summary>
        /// <value>The item identifier.</value>
        public int       item_id { get; set; }
        /// <summary>
        /// 変更後のアイテムID
        /// </summary>
        /// <value>The change item identifier.</value>
        public int       change_item_id { get; set; }
        /// <summary>
        /// 所持数
        /// </summary>
        /// <value>The number.</value>
        public uint      num { get; set; }
    }
}
namespace Comm.Core.Api.GenericObjects.User.UMypageAnnounce
{
    /// <summary>
    /// Sent with the user data so the client can show badges and pop-ups after any call that
    /// returns it.
    /// </summary>
    public class UMypageAnnounceObject
    {
        /// <summary>
        /// 最後に取得したタイトル
        /// </summary>
        /// <value>The last get title identifier.</value>
        public int? last_get_title_id { get; set; }
        /// <summary>
        /// 最後に取得したタスク
        /// </summary>
        /// <value>The last get task rookie identifier.</value>
        public int? last_get_task_rookie_id { get; set; }
        /// <summary>
        /// Unlike the rookie task id above it, the daily, weekly and limited task ids are nullable,
        /// so null stands for "none recorded" rather than zero.
        /// </summary>
        public int? last_get_task_daily_id { get; set; }
        public int? last_get_task_weekly_id { get; set; }
        public int? last_get_task_limited_id { get; set; }
        /// <summary>
        /// ボックス（プレゼントボックス）数
        /// </summary>
        /// <value>The box count.</value>
        public int box_count { get; set; }
        /// <summary>
        /// 新着フラグ
        /// </summary>
        /// <value>The news flag.</value>
        public int news_flag { get; set; }
        /// <summary>
        /// 新着友人フラグ
        /// </summary>
        /// <value>The friend flag.</value>
        public int friend_flag { get; set; }
        /// <summary>
        /// 友人申請フラグ
        /// </summary>
        /// <value>The friend accept flag.</value>
        public int friend_accept_flag { get; set; }
        /// <summary>
        /// Flags on this object are plain ints rather than bools, so any value other than the
        /// documented ones must be handled by the reader.
        /// </summary>
        public int event_finish_flag { get; set; }
        public int event_reward_receipt_flag { get; set; }
        public int review_tutorial_flag { get; set; }
        /// <summary>
        /// Story open flag is read from the server per reply; nothing in this object resets it.
        /// </summary>
        public int story_open_flag { get; set; }
        /// <summary>
        /// ランクが上がった時に1
        /// この結果が1だった場合は更新情報を確実に読み込む
        /// 更新情報を読み込んだタイミングで0で初期化
        /// 0:未受領
        /// </summary>
        /// <value>The rank replace old rank.</value>
        public int rank_replace_old_rank { get; set; }
        /// <summary>
        /// ランクが上がった時の報酬
        /// </summary>
        /// <value>The rank replace reward.</value>
        public Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject rank_replace_reward { get; set; }
        /// <summary>
        /// 交換アイテムに変更があった時にデータが入る
        /// </summary>
        /// <value>The change item.</value>
        public Comm.Core.Api.GenericObjects.User.UMypageAnnounce.ChangeItem.ChangeItemObject[] change_item { get; set; }
    }
}
namespace Comm.Core.Api.GenericObjects.User.UOption
{
    /// <summary>
    /// Each bit stands for a rarity whose cards cannot be enhanced or sold while the bit is set.
    /// </summary>
    public class UOptionObject
    {
        /// <summary>
        /// 自動ロックビット
        /// ビットが立っている時は、そのレアリテイのカードが強化（売却等）出来なくする
        /// </summary>
        /// <value>The automatic card lock bit.</value>
        public int auto_card_lock_bit { get; set; }
    }
}
namespace Comm.Core.Api.GenericObjects.User.UProduct
{
    /// <summary>
    /// get_count is the number of times this product was bought.
    /// </summary>
    public class UProductObject
    {
        /// <summary>
        /// 商品ID
        /// </summary>
        /// <value>The product identifier.</value>
        public int product_id { get; set; }
        /// <summary>
        /// 購入回数
        /// </summary>
        /// <value>The get count.</value>
        public int get_count { get; set; }
    }
}
namespace Comm.Core.Api.GenericObjects.User.UProductBonus
{
    /// <summary>
    /// Counts how many times a product bonus was received.
    /// </summary>
    public class UProductBonusObject
    {
        /// <summary>
        /// 購入商品ID
        /// </summary>
        /// <value>The product identifier.</value>
        public int product_id { get; set; }
        /// <summary>
        /// 商品ボーナスID
        /// </summary>
        /// <value>The product bonus identifier.</value>
        public int product_bonus_id { get; set; }
        /// <summary>
        /// 受領回数
        /// </summary>
        /// <value>The get bonus count.</value>
        public int get_bonus_count { get; set; }
    }
}
namespace Comm.Core.Api.GenericObjects.User.UProgram
{
    /// <summary>
    /// clear_flag has no documented values, so only its use elsewhere fixes them.
    /// </summary>
    public class UProgramObject
    {
        /// <summary>
        /// プログラムID
        /// </summary>
        /// <value>The program identifier.</value>
        public int program_id { get; set; }
        /// <summary>
        /// 新規フラグ
        /// 0には新規フラグを落とすタイミングで更新
        /// 0:未参照 1:参照済
        /// </summary>
        /// <value>The new flag.</value>
        public int new_flag { get; set; }
        /// <summary>
        /// クリアフラグ
        /// </summary>
        /// <value>The clear flag.</value>
        public int clear_flag { get; set; }
        /// <summary>
        /// Access date is carried as a string, not a parsed time, so callers must parse it in the
        /// server's format and handle null.
        /// </summary>
        public string last_program_access_date { get; set; }
    }
}
namespace Comm.Core.Api.GenericObjects.User.UProgramEtude
{
    /// <summary>
    /// Gauge values are uint, so subtracting the current point from the maximum can wrap if the
    /// current point is larger.
    /// </summary>
    public class UProgramEtudeObject
    {
        /// <summary>
        /// プログラムID
        /// </summary>
        /// <value>The program identifier.</value>
        public int      program_id { get; set; }
        /// <summary>
        /// 習得エチュードID
        /// </summary>
        /// <value>The etude identifier.</value>
        public int      etude_id { get; set; }
        /// <summary>
        /// 表示フラグ
        /// </summary>
        /// <value>The showing flag.</value>
        public int      showing_flag { get; set; }
        /// <summary>
        /// ステータス属性
        /// </summary>
        /// <value>The type of the attribute.</value>
        public int      attr_type { get; set; }
        /// <summary>
        /// エチュードのレベル（☆の数）
        /// </summary>
        /// <value>The level of the etude.</value>
        public int      etude_level { get; set; }
        /// <summary>
        /// ゲージの総量
        /// </summary>
        /// <value>The gauge maximum point.</value>
        public uint     gauge_max_point { get; set; }
        /// <summary>
        /// 現在のAPゲージ
        /// </summary>
        /// <value>The need clear point.</value>
        public uint     need_clear_point { get; set; }
        /// <summary>
        /// 期間限定プログラム開始日時（NULLだったらスキップ）
        /// </summary>
        /// <value>The etude limited date.</value>
        public string   etude_limited_date { get; set; }
    }
}
namespace Comm.Core.Api.GenericObjects.User.UProgramLesson
{
    /// <summary>
    /// Mission clear flags are treated as 0 or 1 even if the server sends larger counts.
    /// </summary>
    public class UProgramLessonObject
    {
        /// <summary>
        /// プログラムID
        /// </summary>
        /// <value>The program identifier.</value>
        public int  program_id { get; set; }
        /// <summary>
        /// 受講可能レッスンID
        /// </summary>
        /// <value>The lesson identifier.</value>
        public int  lesson_id { get; set; }
        /// <summary>
        /// 指名レッスンID
        /// </summary>
        /// <value>The learning.</value>
        public int  learning { get; set; }
        /// <summary>
        /// クリアフラグ0（ミッション１）
        /// "Podio を元に作成したらこのフィールドは１以上の値もありました（その場合、クリア回数を表す？）。
        /// ところが API仕様上フラグとの記載だったので、一応0/1のどちらかのみ扱うという実装にしてます。
        /// 1以上の値を使わなきゃいけない機能が有るのであれば、
        /// クライアントを編集して貰うかサーバ側でSQLを編集する必要あり"
        /// </summary>
        /// <value>The mission1 clear flag.</value>
        public int  mission1_clear_flag { get; set; }
        /// <summary>
        /// クリアフラグ1（ミッション２）
        /// </summary>
        /// <value>The mission2 clear flag.</value>
        public int  mission2_clear_flag { get; set; }
        /// <summary>
        /// クリアフラグ2（ミッション３）
        /// </summary>
        /// <value>The mission3 clear flag.</value>
        public int  mission3_clear_flag { get; set; }
        /// <summary>
        /// レッスンクリアフラグ
        /// </summary>
        /// <value>The lesson clear flag.</value>
        public int  lesson_clear_flag { get; set; }
        /// <summary>
        /// レッスンのクリア回数
        /// </summary>
        /// <value>The clear count.</value>
        public uint clear_count { get; set; }
    }
}
namespace Comm.Core.Api.GenericObjects.User.UProgramOuting
{
    /// <summary>
    /// spot_id is nullable because no spot may be chosen yet.
    /// </summary>
    public class UProgramOutingObject
    {
        /// <summary>
        /// プログラムID
        /// </summary>
        /// <value>The program identifier.</value>
        public int     program_id { get; set; }
        /// <summary>
        /// 開催おでかけID
        /// </summary>
        /// <value>The outing identifier.</value>
        public int     outing_id { get; set; }
        /// <summary>
        /// 指名スポットID
        /// </summary>
        /// <value>The spot identifier.</value>
        public int?     spot_id { get; set; }
        /// <summary>
        /// 表示フラグ
        /// </summary>
        /// <value>The showing flag.</value>
        public int     showing_flag { get; set; }
        /// <summary>
        /// ステータス属性
        /// </summary>
        /// <value>The type of the attribute.</value>
        public int attr_type { get; set; }
        /// <summary>
        /// おでかけのレベル（☆の数）
        /// </summary>
        /// <value>The level of the outing.</value>
        public int outing_level { get; set; }
        /// <summary>
        /// おでかけ終了に必要な満足P
        /// </summary>
        /// <value>The need satisfy point.</value>
        public uint  need_satisfy_point { get; set; }
        /// <summary>
        /// 現在のおでかけ終了に必要な満足P
        /// </summary>
        /// <value>The outed satisfy point.</value>
        public uint  outed_satisfy_point { get; set; }
        /// <summary>
        /// 期間限定プログラム開始日時（NULLだったらスキップ）
        /// </summary>
        /// <value>The outing limited date.</value>
        public string  outing_limited_date { get; set; }
    }
}
namespace Comm.Core.Api.GenericObjects.User.UProgramPerformance
{
    /// <summary>
    /// A live ends when performed_satisfy_point reaches need_satisfy_point, which is the full
    /// gauge.
    /// </summary>
    public class UProgramPerformanceObject
    {
        /// <summary>
        /// プログラムID
        /// </summary>
        /// <value>The program identifier.</value>
        public int     program_id { get; set; }
        /// <summary>
        /// レッスン開催パフォーマンスID
        /// </summary>
        /// <value>The performance identifier.</value>
        public int     performance_id { get; set; }
        /// <summary>
        /// 表示フラグ
        /// </summary>
        /// <value>The showing flag.</value>
        public int     showing_flag { get; set; }
        /// <summary>
        /// ステータス属性
        /// </summary>
        /// <value>The type of the attribute.</value>
        public int attr_type { get; set; }
        /// <summary>
        /// パフォーマンスのレベル（☆の数）
        /// </summary>
        /// <value>The level of the performance.</value>
        public int performance_level { get; set; }
        /// <summary>
        /// ライブ終了に必要なポイント(=ゲージMAX)
        /// </summary>
        /// <value>The need satisfy point.</value>
        public uint  need_satisfy_point { get; set; }
        /// <summary>
        /// ライブ終了に現在のポイント
        /// </summary>
        /// <value>The performed satisfy point.</value>
        public uint  performed_satisfy_point { get; set; }
        /// <summary>
        /// 期間限定プログラム開始日時（NULLだったらスキップ）
        /// </summary>
        /// <value>The performance limited date.</value>
        public string  performance_limited_date { get; set; }
    }
}
namespace Comm.Core.Api.GenericObjects.User.UScoutExtend
{
    /// <summary>
    /// Holds only a scout id.
    /// </summary>
    public class UScoutExtendObject
    {
        /// <summary>
        /// ガチャID
        /// </summary>
        /// <value>The scout identifier.</value>
        public int scout_id { get; set; }
    }
}
namespace Comm.Core.Api.GenericObjects.User.UScoutHistory
{
    /// <summary>
    /// log_no is a long so the history number can grow past the int range.
    /// </summary>
    public class UScoutHistoryObject
    {
        /// <summary>
        /// 履歴No
        /// </summary>
        /// <value>The log no.</value>
        public long   log_no { get; set; }
        /// <summary>
        /// ガチャID
        /// </summary>
        /// <value>The scout identifier.</value>
        public int    scout_id { get; set; }
        /// <summary>
        /// ガチャ名ID
        /// </summary>
        /// <value>The scout name identifier.</value>
        public int    scout_name_id { get; set; }
        /// <summary>
        /// 当選カードID
        /// </summary>
        /// <value>The card identifier.</value>
        public int    card_id { get; set; }
        /// <summary>
        /// 回した日時
        /// </summary>
        /// <value>The in date.</value>
        public string in_date { get; set; }
    }
}
namespace Comm.Core.Api.GenericObjects.User.UScoutLimited
{
    /// <summary>
    /// option_id is nullable; null means no unlock condition.
    /// </summary>
    public class UScoutLimitedObject
    {
        /// <summary>
        /// ガチャID
        /// </summary>
        /// <value>The scout identifier.</value>
        public int     scout_id           { get; set; }
        /// <summary>
        /// ガチャ期間タイプ
        /// </summary>
        /// <value>The type of the limited period.</value>
        public int     limited_period_type { get; set; }
        /// <summary>
        /// 回した日時
        /// </summary>
        /// <value>The scout date.</value>
        public string  scout_date         { get; set; }
        /// <summary>
        /// 解禁条件ID
        /// </summary>
        /// <value>The option identifier.</value>
        public int?     option_id          { get; set; }
    }
}
namespace Comm.Core.Api.GenericObjects.User
{
    /// <summary>
    /// Root of a player's saved state; every array may be null when the server leaves that table
    /// out of the reply.
    /// </summary>
    public class UserObject
    {
        /// <summary>
        /// プレイヤーID
        /// </summary>
        /// <value>The player identifier.</value>
        public uint     player_id { get; set; }
        /// <summary>
        /// 公開ID
        /// </summary>
        /// <value>The public identifier.</value>
        public uint     public_id { get; set; }
        /// <summary>
        /// プレイヤー名
        /// </summary>
        /// <value>The name of the player.</value>
        public string   player_name { get; set; }
        /// <summary>
        /// ヒロイン名
        /// </summary>
        /// <value>The name of the heroine.</value>
        public string   heroine_name { get; set; }
        /// <summary>
        /// 誕生日
        /// </summary>
        /// <value>The birthday.</value>
        public string   birthday { get; set; }
        /// <summary>
        /// 自己紹介
        /// </summary>
        /// <value>The self introduction.</value>
        public string   self_introduction { get; set; }
        /// <summary>
        /// 現在装着中のタイトルID
        /// </summary>
        /// <value>The title identifier.</value>
        public int      title_id { get; set; }

        /// <summary>
        /// 現在装着中のタイトルID2
        /// </summary>
        /// <value>The title id2.</value>
        public int? title_id2 { get; set; }

        /// <summary>
        /// 新人タスクメニューバナータイプ（0: NEXTに新人タスク, 1: NEXT以外に新人タスク）
        /// </summary>
        /// <value>The type of the task rookie banner.</value>
        public int      task_rookie_banner_type { get; set; }
        /// <summary>
        /// メインチュートリアルID
        /// </summary>
        /// <value>The main tutorial identifier.</value>
        public int      main_tutorial_id { get; set; }
        /// <summary>
        /// メインチュートリアルクリアフラグ
        /// </summary>
        /// <value>The main tutorial clear flag.</value>
        public int  main_tutorial_clear_flag { get; set; }
        /// <summary>
        /// シーンチュートリアルID
        /// </summary>
        /// <value>The scene tutorial identifier.</value>
        public long     scene_tutorial_id { get; set; }
        /// <summary>
        /// 引き継ぎコード
        /// </summary>
        /// <value>The crypted external identifier.</value>
        public string crypted_external_id { get; set; }
        /// <summary>
        /// 引き継ぎコード暗号化時に使用した情報
        /// </summary>
        /// <value>The iv.</value>
        public string iv { get; set; }
        /// <summary>
        /// ゲーム開始日時
        /// </summary>
        /// <value>The in date.</value>
        public string   in_date { get; set; }
        /// <summary>
        /// サーバー移行コード
        /// </summary>
        /// <value>The transfer code.</value>
        public string   transfer_code { get; set; }
        /// <summary>
        /// 最後にクリアしたアクト
        /// </summary>
        /// <value>The clear section identifier.</value>
        public int      clear_section_id { get; set; }
        /// <summary>
        /// 本人確認済みかどうか
        /// 0: 未確認
        /// 3: 確認済み
        /// </summary>
        /// <value>The state of the open identifier.</value>
        public int open_id_state { get; set; }
        /// <summary>
        /// 保管中のカード枚数
        /// </summary>
        /// <value>The card storage count.</value>
        public int      card_storage_count { get; set; }

        /// <value>The u status.</value>
        public Comm.Core.Api.GenericObjects.User.UStatus.UStatusObject u_status { get; set; }
        /// <value>The u story episode.</value>
        public Comm.Core.Api.GenericObjects.User.UStoryEpisode.UStoryEpisodeObject[] u_story_episode { get; set; }
        /// <summary>
        /// Each story table below holds one row per story or episode, keyed by the id fields of its
        /// own row type.
        /// </summary>
        public Comm.Core.Api.GenericObjects.User.UStoryBackstageEpisode.UStoryBackstageEpisodeObject[] u_story_backstage_episode { get; set; }
        public Comm.Core.Api.GenericObjects.User.UStoryCrossBackstage.UStoryCrossBackstageObject[] u_story_cross_backstage { get; set; }
        public Comm.Core.Api.GenericObjects.User.UStoryProgramLessonEpisode.UStoryProgramLessonEpisodeObject[] u_story_program_lesson_episode { get; set; }
        public Comm.Core.Api.GenericObjects.User.UStoryCampBackstage.UStoryCampBackstageObject[] u_story_camp_backstage { get; set; }
        /// <summary>
        /// Card, deck and program tables are arrays of rows; a missing table and an empty table
        /// must both be handled.
        /// </summary>
        public Comm.Core.Api.GenericObjects.User.UChara.UCharaObject[] u_chara { get; set; }
        public Comm.Core.Api.GenericObjects.User.UCard.UCardObject[] u_card { get; set; }
        public Comm.Core.Api.GenericObjects.User.UCardIntimacy.UCardIntimacyObject[] u_card_intimacy { get; set; }
        public Comm.Core.Api.GenericObjects.User.UCardAlbum.UCardAlbumObject[] u_card_album { get; set; }
        /// <value>The u deck lesson.</value>
        public Comm.Core.Api.GenericObjects.User.UDeckLesson.UDeckLessonObject[] u_deck_lesson { get; set; }
        public Comm.Core.Api.GenericObjects.User.UDeckPerformance.UDeckPerformanceObject[] u_deck_performance { get; set; }
        public Comm.Core.Api.GenericObjects.User.UDeckBattle.UDeckBattleObject[] u_deck_battle { get; set; }
        public Comm.Core.Api.GenericObjects.User.UDeckFavorite.UDeckFavoriteObject[] u_deck_favorite { get; set; }
        public Comm.Core.Api.GenericObjects.User.UDeckWorkspot.UDeckWorkspotObject[] u_deck_workspot { get; set; }
        public Comm.Core.Api.GenericObjects.User.UDeckTheater.UDeckTheaterObject[] u_deck_theater { get; set; }
        /// <summary>
        /// u_continue, u_status, u_mypage_announce and u_option are single objects, not arrays,
        /// unlike the other tables here.
        /// </summary>
        public Comm.Core.Api.GenericObjects.User.UContinue.UContinueObject u_continue { get; set; }
        /// <value>The u program.</value>
        public Comm.Core.Api.GenericObjects.User.UProgram.UProgramObject[] u_program { get; set; }
        public Comm.Core.Api.GenericObjects.User.UProgramLesson.UProgramLessonObject[] u_program_lesson { get; set; }
        public Comm.Core.Api.GenericObjects.User.UProgramPerformance.UProgramPerformanceObject[] u_program_performance { get; set; }
        public Comm.Core.Api.GenericObjects.User.UWorkspot.UWorkspotObject[] u_workspot { get; set; }
        public Comm.Core.Api.GenericObjects.User.UWorkspotChara.UWorkspotCharaObject[] u_workspot_chara { get; set; }
        public Comm.Core.Api.GenericObjects.User.UItem.UItemObject[] u_item { get; set; }
        public Comm.Core.Api.GenericObjects.User.UTitle.UTitleObject[] u_title { get; set; }
        public Comm.Core.Api.GenericObjects.User.UMusic.UMusicObject[] u_music { get; set; }
        public Comm.Core.Api.GenericObjects.User.UTaskRookie.UTaskRookieObject[] u_task_rookie { get; set; }
        public Comm.Core.Api.GenericObjects.User.UTaskDaily.UTaskDailyObject[] u_task_daily { get; set; }
        public Comm.Core.Api.GenericObjects.User.UTaskWeekly.UTaskWeeklyObject[] u_task_weekly { get; set; }
        public Comm.Core.Api.GenericObjects.User.UTaskLimited.UTaskLimitedObject[] u_task_limited { get; set; }
        public Comm.Core.Api.GenericObjects.User.UMypageAnnounce.UMypageAnnounceObject u_mypage_announce { get; set; }
        public Comm.Core.Api.GenericObjects.User.UIllustAlbum.UIllustAlbumObject[] u_illust_album { get; set; }
        public Comm.Core.Api.GenericObjects.User.UScoutLimited.UScoutLimitedObject[] u_scout_limited { get; set; }
        public Comm.Core.Api.GenericObjects.User.UScoutHistory.UScoutHistoryObject[] u_scout_history { get; set; }
        public Comm.Core.Api.GenericObjects.User.UBox.UBoxObject[] u_box { get; set; }
        public Comm.Core.Api.GenericObjects.User.UBoxHistory.UBoxHistoryObject[] u_box_history { get; set; }
        public Comm.Core.Api.GenericObjects.User.UProductBonus.UProductBonusObject[] u_product_bonus { get; set; }
        public Comm.Core.Api.GenericObjects.User.UProduct.UProductObject[] u_product { get; set; }
        public Comm.Core.Api.GenericObjects.User.UExchange.UExchangeObject[] u_exchange { get; set; }
        public Comm.Core.Api.GenericObjects.User.UOption.UOptionObject u_option { get; set; }
        public Comm.Core.Api.GenericObjects.User.UCardMaterial.UCardMaterialObject[] u_card_material { get; set; }
        public Comm.Core.Api.GenericObjects.User.UEventKamepon.UEventKameponObject[] u_event_kamepon { get; set; }
        public Comm.Core.Api.GenericObjects.User.UCheerPoint.UCheerPointObject[] u_cheer_point { get; set; }
        public Comm.Core.Api.GenericObjects.User.UEventCheerPlace.UEventCheerPlaceObject[] u_event_cheer_place { get; set; }
        public Comm.Core.Api.GenericObjects.User.UVoice.UVoiceObject[] u_voice { get; set; }
        public Comm.Core.Api.GenericObjects.User.UEventTrainingCard.UEventTrainingCardObject[] u_event_training_card { get; set; }
        public Comm.Core.Api.GenericObjects.User.UEventOutingSpot.UEventOutingSpotObject[] u_event_outing_spot { get; set; }
        public Comm.Core.Api.GenericObjects.User.UScoutExtend.UScoutExtendObject[] u_scout_extend { get; set; }
        public Comm.Core.Api.GenericObjects.User.UProgramOuting.UProgramOutingObject[] u_program_outing { get; set; }
        public Comm.Core.Api.GenericObjects.User.UEvent.UEventObject[] u_event { get; set; }
        public Comm.Core.Api.GenericObjects.User.UStoryEventEpisode.UStoryEventEpisodeObject[] u_story_event_episode { get; set; }
        public Comm.Core.Api.GenericObjects.User.UProgramEtude.UProgramEtudeObject[] u_program_etude { get; set; }
        public Comm.Core.Api.GenericObjects.User.UEventKameponSheet.UEventKameponSheetObject[] u_event_kamepon_sheet { get; set; }
    }
}
namespace Comm.Core.Api.GenericObjects.User.UStatus
{
    /// <summary>
    /// Counts are ints, so a value above int.MaxValue cannot be stored in them.
    /// </summary>
    public class UStatusObject
    {
        /// <summary>
        /// プレイヤーランク
        /// </summary>
        /// <value>The player rank.</value>
        public int  player_rank { get; set; }
        /// <summary>
        /// プレイヤー経験値
        /// </summary>
        /// <value>The player exp.</value>
        public long player_exp { get; set; }
        /// <summary>
        /// ストーリーを読んで得る経験値
        /// </summary>
        /// <value>The story exp.</value>
        public long story_exp { get; set; }
        /// <summary>
        /// ライフポイント
        /// </summary>
        /// <value>The lp.</value>
        public int  lp { get; set; }
        /// <summary>
        /// ライフポイント回復まで
        /// </summary>
        /// <value>The lp next recovery time.</value>
        public int  lp_next_recovery_time { get; set; }
        /// <summary>
        /// スタミナポイント
        /// </summary>
        /// <value>The sp.</value>
        public int  sp { get; set; }
        /// <summary>
        /// スタミナポイント回復まで
        /// </summary>
        /// <value>The sp next recovery time.</value>
        public int  sp_next_recovery_time { get; set; }
        /// <summary>
        /// Diamonds are split into purchased and free counts; a total is their sum, for example 120
        /// purchased plus 30 free gives 150.
        /// </summary>
        public int  diamond_purchase { get; set; }
        /// <summary>
        /// Free diamonds are kept apart from purchased ones so the two balances can be spent or
        /// shown separately.
        /// </summary>
        public int  diamond_free { get; set; }
        /// <summary>
        /// 所持コイン数
        /// </summary>
        /// <value>The coin.</value>
        public int  coin { get; set; }
        /// <summary>
        /// 所持友情P
        /// </summary>
        /// <value>The friend point.</value>
        public int  friend_point { get; set; }
        /// <summary>
        /// 女優魂
        /// </summary>
        /// <value>The tension.</value>
        public int  tension { get; set; }
        /// <summary>
        /// Number of AP gauges to be refilled. There is no concept of overflow.
        /// </summary>
        /// <value>The remaining actorshigh.</value>
        public int  remaining_actorshigh { get; set; }
        /// <summary>
        /// 保持可能カード数
        /// </summary>
        /// <value>The card maximum.</value>
        public int  card_max { get; set; }
        /// <summary>
        /// 現在までのレッスン実行回数
        /// </summary>
        /// <value>The play lesson count.</value>
        public int play_lesson_count { get; set; }
        /// <summary>
        /// 現在までのライブ実行回数
        /// </summary>
        /// <value>The play performance count.</value>
        public int play_performance_count { get; set; }
        /// <summary>
        /// 現在までの劇場実行回数
        /// </summary>
        /// <value>The play theater count.</value>
        public int play_theater_count { get; set; }
        /// <summary>
        /// 現在までのお仕事実行回数
        /// </summary>
        /// <value>The play work count.</value>
        public int play_work_count { get; set; }
    }
}
namespace Comm.Core.Api.GenericObjects.User.UStoryBackstageEpisode
{
    /// <summary>
    /// read_flag uses -1 for unread and 1 for read, so zero is not a documented state.
    /// </summary>
    public class UStoryBackstageEpisodeObject
    {
        /// <summary>
        /// ストーリーID
        /// </summary>
        /// <value>The backstage identifier.</value>
        public int backstage_id { get; set; }
        /// <summary>
        /// エピソードID
        /// </summary>
        /// <value>The backstage episode identifier.</value>
        public int backstage_episode_id { get; set; }
        /// <summary>
        /// 閲覧状態
        /// -1:未閲覧
        /// 1:閲覧状態
        /// </summary>
        /// <value>The read flag.</value>
        public int read_flag { get; set; }
    }
}
namespace Comm.Core.Api.GenericObjects.User.UStoryCampBackstage
{
    /// <summary>
    /// Uses the same -1 and 1 read states as the other story rows.
    /// </summary>
    public class UStoryCampBackstageObject
    {
        /// <summary>
        /// 合宿裏話ID
        /// </summary>
        /// <value>The camp backstage identifier.</value>
        public int camp_backstage_id { get; set; }
        /// <summary>
        /// 閲覧状態
        /// -1:未閲覧
        /// 1:閲覧状態
        /// </summary>
        /// <value>The read flag.</value>
        public int read_flag { get; set; }
    }
}
namespace Comm.Core.Api.GenericObjects.User.UStoryCrossBackstage
{
    /// <summary>
    /// Each of the two card flags is 1 once that card is obtained; other values are not documented
    /// here.
    /// </summary>
    public class UStoryCrossBackstageObject
    {
        /// <summary>
        /// 救済裏話ID
        /// </summary>
        /// <value>The cross backstage identifier.</value>
        public int cross_backstage_id { get; set; }
        /// <summary>
        /// 救済カード1取得状態
        /// 1:取得状態
        /// </summary>
        /// <value>The cross card1 get flag.</value>
        public int cross_card1_get_flag { get; set; }
        /// <summary>
        /// 救済カード2取得状態
        /// 1:取得状態
        /// </summary>
        /// <value>The cross card2 get flag.</value>
        public int cross_card2_get_flag { get; set; }
        /// <summary>
        /// 閲覧状態
        /// -1:未閲覧
        /// 1:閲覧状態
        /// </summary>
        /// <value>The read flag.</value>
        public int read_flag { get; set; }
    }
}
namespace Comm.Core.Api.GenericObjects.User.UStoryEpisode
{
    /// <summary>
    /// One row per act and episode pair, using the same -1 and 1 read states.
    /// </summary>
    public class UStoryEpisodeObject
    {
        /// <summary>
        /// アクトID
        /// </summary>
        /// <value>The act identifier.</value>
        public int act_id { get; set; }
        /// <summary>
        /// エピソードID
        /// </summary>
        /// <value>The episode identifier.</value>
        public int episode_id { get; set; }
        /// <summary>
        /// 閲覧状態
        /// -1:未閲覧
        /// 1:閲覧状態
        /// </summary>
        /// <value>The read flag.</value>
        public int read_flag { get; set; }
    }
}
namespace Comm.Core.Api.GenericObjects.User.UStoryEventEpisode
{
    /// <summary>
    /// One row per event story and episode pair, with the -1 and 1 read states.
    /// </summary>
    public class UStoryEventEpisodeObject
    {
        /// <summary>
        /// イベントストーリーID
        /// </summary>
        /// <value>The event story identifier.</value>
        public int event_story_id { get; set; }
        /// <summary>
        /// イベントストーリーエピソードID
        /// </summary>
        /// <value>The event story episode identifier.</value>
        public int event_story_episode_id { get; set; }
        /// <summary>
        /// 閲覧状態
        /// -1:未閲覧
        /// 1:閲覧状態
        /// </summary>
        /// <value>The read flag.</value>
        public int read_flag { get; set; }
    }
}
namespace Comm.Core.Api.GenericObjects.User.UStoryProgramLessonEpisode
{
    /// <summary>
    /// This row has no read flag, so being present may be the only record that the episode exists
    /// for the player.
    /// </summary>
    public class UStoryProgramLessonEpisodeObject
    {
        /// <summary>
        /// プログラムID
        /// </summary>
        /// <value>The program identifier.</value>
        public int program_id { get; set; }
        /// <summary>
        /// レッスンID
        /// </summary>
        /// <value>The lesson identifier.</value>
        public int lesson_id { get; set; }
        /// <summary>
        /// レッスンエピソードID
        /// </summary>
        /// <value>The lesson episode identifier.</value>
        public int lesson_episode_id { get; set; }
    }
}
namespace Comm.Core.Api.GenericObjects.User.UTaskDaily
{
    /// <summary>
    /// Clear count and the clear and receipt flags are kept separately, so a task can be cleared
    /// but its reward not yet taken.
    /// </summary>
    public class UTaskDailyObject
    {
        /// <summary>
        /// デイリータスクID
        /// </summary>
        /// <value>The task daily identifier.</value>
        public int task_daily_id { get; set; }
        /// <summary>
        /// クリア回数
        /// </summary>
        /// <value>The clear count.</value>
        public int clear_count { get; set; }
        /// <summary>
        /// 報酬状態
        /// 1:取得済
        /// </summary>
        /// <value>The receipt flag.</value>
        public int receipt_flag { get; set; }
        /// <summary>
        /// クリア状態
        /// 1:クリア
        /// </summary>
        /// <value>The clear flag.</value>
        public int clear_flag { get; set; }
    }
}
namespace Comm.Core.Api.GenericObjects.User.UTaskLimited
{
    /// <summary>
    /// Same layout as the daily task rows, keyed by limited task id.
    /// </summary>
    public class UTaskLimitedObject
    {
        /// <summary>
        /// 期間限定タスクID
        /// </summary>
        /// <value>The task limited identifier.</value>
        public int task_limited_id { get; set; }
        /// <summary>
        /// クリア回数
        /// </summary>
        /// <value>The clear count.</value>
        public int clear_count { get; set; }
        /// <summary>
        /// 報酬状態
        /// 1:取得済
        /// </summary>
        /// <value>The receipt flag.</value>
        public int receipt_flag { get; set; }
        /// <summary>
        /// クリア状態
        /// 1:クリア
        /// </summary>
        /// <value>The clear flag.</value>
        public int clear_flag { get; set; }
    }
}
namespace Comm.Core.Api.GenericObjects.User.UTaskRookie
{
    /// <summary>
    /// Same layout as the daily task rows, keyed by rookie task id.
    /// </summary>
    public class UTaskRookieObject
    {
        /// <summary>
        /// 新人タスクID
        /// </summary>
        /// <value>The task rookie identifier.</value>
        public int  task_rookie_id { get; set; }
        /// <summary>
        /// クリア回数
        /// </summary>
        /// <value>The clear count.</value>
        public int clear_count { get; set; }
        /// <summary>
        /// 報酬状態
        /// 1:取得済
        /// </summary>
        /// <value>The receipt flag.</value>
        public int receipt_flag { get; set; }
        /// <summary>
        /// クリア状態
        /// 1:クリア
        /// </summary>
        /// <value>The clear flag.</value>
        public int clear_flag { get; set; }
    }
}
namespace Comm.Core.Api.GenericObjects.User.UTaskWeekly
{
    /// <summary>
    /// Same layout as the daily task rows, keyed by weekly task id.
    /// </summary>
    public class UTaskWeeklyObject
    {
        /// <summary>
        /// ウィークリータスクID
        /// </summary>
        /// <value>The task weekly identifier.</value>
        public int task_weekly_id { get; set; }
        /// <summary>
        /// クリア回数
        /// </summary>
        /// <value>The clear count.</value>
        public int clear_count { get; set; }
        /// <summary>
        /// 報酬状態
        /// 1:取得済
        /// </summary>
        /// <value>The receipt flag.</value>
        public int receipt_flag { get; set; }
        /// <summary>
        /// クリア状態
        /// 1:クリア
        /// </summary>
        /// <value>The clear flag.</value>
        public int clear_flag { get; set; }
    }
}
namespace Comm.Core.Api.GenericObjects.User.UTitle
{
    /// <summary>
    /// A title row with receipt_flag 1 has been received.
    /// </summary>
    public class UTitleObject
    {
        /// <summary>
        /// 称号ID
        /// </summary>
        /// <value>The title identifier.</value>
        public int  title_id { get; set; }
        /// <summary>
        /// 報酬状態
        /// 1:取得済
        /// </summary>
        /// <value>The receipt flag.</value>
        public int receipt_flag { get; set; }
    }
}
namespace Comm.Core.Api.GenericObjects.User.UVoice
{
    /// <summary>
    /// new_flag is set to 0 once the voice has been viewed.
    /// </summary>
    public class UVoiceObject
    {
        /// <summary>
        /// ボイスID
        /// </summary>
        /// <value>The voice identifier.</value>
        public int voice_id { get; set; }
        /// <summary>
        /// 新規フラグ
        /// 0には新規フラグを落とすタイミングで更新
        /// 0:未参照
        /// </summary>
        /// <value>The new flag.</value>
        public int new_flag { get; set; }
    }
}
namespace Comm.Core.Api.GenericObjects.User.UWorkspot
{
    /// <summary>
    /// Limited date is a raw string expiry and may be null for spots with no time limit.
    /// </summary>
    public class UWorkspotObject
    {
        /// <summary>
        /// お仕事名ID
        /// </summary>
        /// <value>The workarea identifier.</value>
        public int  workarea_id { get; set; }
        /// <summary>
        /// お仕事場所ID
        /// </summary>
        /// <value>The workspot identifier.</value>
        public int  workspot_id { get; set; }
        /// <summary>
        /// 新規フラグ
        /// </summary>
        /// <value>The new flag.</value>
        public int  new_flag { get; set; }
        /// <summary>
        /// 期間限定の有効期限
        /// </summary>
        /// <value>The limited date.</value>
        public string  limited_date{ get; set; }
    }
}
namespace Comm.Core.Api.GenericObjects.User.UWorkspotChara
{
    /// <summary>
    /// Each set bit in workspot_chara_bit marks a character who can be assigned, so up to 64 can be
    /// encoded.
    /// </summary>
    public class UWorkspotCharaObject
    {
        /// <summary>
        /// お仕事名ID
        /// </summary>
        /// <value>The workarea identifier.</value>
        public int  workarea_id { get; set; }
        /// <summary>
        /// お仕事場所ID
        /// </summary>
        /// <value>The workspot identifier.</value>
        public int  workspot_id { get; set; }
        /// <summary>
        /// 指名できるキャラのビット
        /// </summary>
        /// <value>The workspot chara bit.</value>
        public long workspot_chara_bit { get; set; }
    }
}
